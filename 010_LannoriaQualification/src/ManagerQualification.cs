/*
 * Lazily creates one shared ManagerQualification that builds an XmlPersistence over the configured
 * qualification XML path and loads it at once, passing itself in. Qualifications are then fetched
 * from QualificationMap by the string name of an EnumQualificationType value.
 */
using Lannoria.Common.Configuration;
using Lannoria.Qualification.Persistence;
using Lannoria.Qualification.Collection;

namespace Lannoria.Qualification
{
	public class ManagerQualification 
	{
		private Lannoria.Qualification.Persistence.Persistence persistance;
		private QualificationMap qualificationMap = new QualificationMap();

		static private ManagerQualification mgrQualification = null;

		/// <summary>
		/// The qualificationMap field initializer has already run before this body, so Load sees an
		/// empty map rather than null.
		/// </summary>
		private ManagerQualification() 
		{
			persistance = new XmlPersistence(ConfigManager.Instance().QualificationXML.ToString(), this);
			persistance.Load();
		}

		public static ManagerQualification Instance() 
		{
			if(mgrQualification == null) 
			{
				mgrQualification = new ManagerQualification();
			}
			return mgrQualification;
		}

		public Qualification GetQualification(EnumQualificationType type) 
		{			
			return QualificationMap[type.ToString()];
		}

		// Properties
		public QualificationMap QualificationMap 
		{
			get 
			{
				return qualificationMap;
			}
			set 
			{
				qualificationMap = value;
			}
		}

		public Persistence.Persistence Persistence
		{
			get 
			{
				return persistance;
			}
			set 
			{
				persistance = value;
			}
		}
	}
}

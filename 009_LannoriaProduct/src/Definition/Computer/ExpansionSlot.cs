/*
 * Describes one expansion slot: an integer id, a slot type string, a voltage, and three owned
 * parts (Clock, HBAConnection, Model) created with the instance. The id starts at 0, the type at
 * empty and the voltage at 0.
 */
namespace Lannoria.Product.Definition.Computer {
	using System;
	using System.Diagnostics;

	[Serializable]
	public class ExpansionSlot
	{
		private int id;
		private string slotType;
		private Clock clock = new Clock();
		private float voltage;
		private HBAConnection hbaConnection = new HBAConnection();
		private Model model = new Model();

		public ExpansionSlot()
		{
			this.slotType = string.Empty;
			this.voltage = 0.0F;
		}

		public int ID
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		public string SlotType
		{
			get
			{
				return this.slotType;
			}
			set
			{
				this.slotType = value;
			}
		}

		public Clock Clock
		{
			get
			{
				return this.clock;
			}
			set
			{
				this.clock = value;
			}
		}

		public float Voltage
		{
			get
			{
				return this.voltage;
			}
			set
			{
				this.voltage = value;
			}
		}

		public HBAConnection HBAConnection
		{
			get
			{
				return this.hbaConnection;
			}
			set
			{
				this.hbaConnection = value;
			}
		}

		public Model Model
		{
			get
			{
				return this.model;
			}
			set
			{
				this.model = value;
			}
		}

		public void Print()
		{
			Trace.Write("Class Expansion slot", string.Empty);
			// Id and voltage go through the object overload of Trace.Write, which writes their
			// ToString text. The nested parts follow in the order clock, connection, model.
			Trace.Write(this.id, "ID");
			Trace.Write(this.slotType, "Slot type");
			Trace.Write(this.voltage, "Voltage");
			this.clock.Print();
			this.hbaConnection.Print();
			this.model.Print();
		}
	}
}

/*
 * Keeps the storage controller cards whose IsActualDevice and IsPlaceholder flags both equal the
 * filter's settings, and adds each match to Result. StorageControllerCardQuery.Find sets the two
 * flags before running the filter.
 */
using System;
using Lannoria.Network.Node;
using Lannoria.Network.Collection;
using Lannoria.Network.Node.Device.HostBusAdapter;

namespace Lannoria.Network.Query.ExpansionCardQuery
{
    /// <summary>
    /// A filter that filters out storage controller cards that are or are not placeholders
    /// </summary>
    [Serializable]
    public class Filter2StorageController : BaseFilter
    {
        /// <summary>
        /// Both flags default to false, so an unconfigured filter matches only cards that are
        /// neither actual devices nor placeholders.
        /// </summary>
        private bool actualDevices = false, placeholders = false;
        StorageControllerCardMap storageControllerCards = new StorageControllerCardMap();

        #region from BaseFilter

        public override bool DoMatch(Lannoria.Network.Node.Node node)
        {
            if (!(node is StorageControllerCard))
                return false;
            StorageControllerCard storageController = node as StorageControllerCard;
            // Both checks must pass. With ActualDevices true and Placeholders false, a card with
            // IsActualDevice true and IsPlaceholder true is rejected because the second check
            // fails.
            if (this._IsActualDevice_(storageController) && this._IsPlaceholder_(storageController))
            {
                this.Result.Add(storageController);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when the card's flag equals ActualDevices, whether both are true or both
        /// are false.
        /// </summary>
        private bool _IsActualDevice_(StorageControllerCard storageController)
        {
            if (storageController.IsActualDevice != this.ActualDevices)
            {
                return false;
            }
            return true;
        }

        private bool _IsPlaceholder_(StorageControllerCard storageController)
        {
            if (storageController.IsPlaceholder != this.Placeholders)
            {
                return false;
            }
            return true;
        }
        public bool ActualDevices
        {
            get
            {
                return actualDevices;
            }
            set
            {
                actualDevices = value;
            }
        }

        public bool Placeholders
        {
            get
            {
                return placeholders;
            }
            set
            {
                placeholders = value;
            }
        }
        #endregion

        /// <summary>
        /// Grows across DoMatch calls and nothing here clears it.
        /// </summary>
        internal StorageControllerCardMap Result
        {
            get
            {
                return storageControllerCards;
            }
        }
    }
}

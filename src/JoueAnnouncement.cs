using System;

namespace ExternalIntegration.InterfaceJOUEHandler.v1
{
    /// <summary>
    /// Represents JOUE announcement.
    /// </summary>
    public sealed class JoueAnnouncement
    {
        #region Private Fields

        /// <summary>
        /// No validation happens in the setter, so the identifier may be null or empty until a
        /// caller assigns it.
        /// </summary>
        private string _joueUniqueIdentifier;
        /// <summary>
        /// DateTime is a value type, so an announcement never carries a null date; an unset date
        /// stays at DateTime.MinValue.
        /// </summary>
        private DateTime _jouePublishingDate;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the unique identifier of the JOUE
        /// </summary>
        public string JoueUniqueIdentifier
        {
            get
            {
                return _joueUniqueIdentifier;
            }
            set
            {
                _joueUniqueIdentifier = value;
            }
        }

        /// <summary>
        /// Gets or sets the publishing date of the JOUE
        /// </summary>
        public DateTime JouePublishingDate
        {
            get
            {
                return _jouePublishingDate;
            }
            set
            {
                _jouePublishingDate = value;
            }
        }

        #endregion

    }
}

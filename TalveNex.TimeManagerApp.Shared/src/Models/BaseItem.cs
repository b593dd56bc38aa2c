using System;
using Newtonsoft.Json;
using TalveNex.Toolkit.Base.Helpers;

namespace TalveNex.TimeManagerApp.Shared.Models
{
    /// <summary>
    /// Base of the sync-table items: the system columns every table carries (id, createdAt, updatedAt,
    /// deleted). Items are equal when these columns are equal; derived items add their own fields.
    /// </summary>
    public abstract class BaseItem : Observable, IEquatable<BaseItem>
    {
        /// <summary>
        /// Every setter goes through SetProperty from Observable, so changes to these columns are
        /// raised as property changes.
        /// </summary>
        private string _id;
        private DateTimeOffset? _createdAt;
        private DateTimeOffset? _updatedAt;
        private bool _deleted;

        [JsonProperty("id")]
        public string Id
        {
            get => _id;
            set => SetProperty(ref _id, value, nameof(Id));
        }

        [JsonProperty("createdAt")]
        public DateTimeOffset? CreatedAt
        {
            get => _createdAt;
            set => SetProperty(ref _createdAt, value, nameof(CreatedAt));
        }

        [JsonProperty("updatedAt")]
        public DateTimeOffset? UpdatedAt
        {
            get => _updatedAt;
            set => SetProperty(ref _updatedAt, value, nameof(UpdatedAt));
        }

        [JsonProperty("deleted")]
        public bool Deleted
        {
            get => _deleted;
            set => SetProperty(ref _deleted, value, nameof(Deleted));
        }

        public virtual bool Equals(BaseItem other)
        {
            if (other == null)
                return false;
            // Only the four system columns are compared. Two items of different derived types, or
            // with different derived fields, are equal when these columns match.
            return string.Equals(_id, other._id) && _createdAt.Equals(other._createdAt) && _updatedAt.Equals(other._updatedAt) && _deleted == other._deleted;
        }

        public override bool Equals(object obj)
        {
            return obj is BaseItem item && Equals(item);
        }

        /// <summary>
        /// This hashes the same four fields Equals compares, so equal items hash alike. Changing Id
        /// or a timestamp while the item sits in a hash set or dictionary key makes it unfindable.
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the multiply-by-397 steps wrap on overflow instead of throwing in a
            // checked build.
            unchecked
            {
                var hashCode = _id != null ? _id.GetHashCode() : 0;
                hashCode = (hashCode * 397) ^ _createdAt.GetHashCode();
                hashCode = (hashCode * 397) ^ _updatedAt.GetHashCode();
                hashCode = (hashCode * 397) ^ _deleted.GetHashCode();
                return hashCode;
            }
        }
    }
}

using System;

namespace RALNOZA.Utils
{
    /// <summary>
    /// Keyed entity with the audit stamps that EntityLateStage fills on save.
    /// </summary>
    public class BaseEntity
    {
        public Guid Id { get; set; }

        public DateTime? CreationTime { get; set; }

        public Guid? CreatorId { get; set; }

        public DateTime? LastModificationTime { get; set; }

        public Guid? LastModifierId { get; set; }
    }

    /// <summary>
    /// Entity deleted logically: EntityLateStage keeps the row and sets these members, and the
    /// context's filter hides it while IsDeleted is true.
    /// </summary>
    public class FullEntity : BaseEntity
    {
        public bool? IsDeleted { get; set; }

        public Guid? DeleterId { get; set; }

        public DateTime? DeletionTime { get; set; }
    }

    /// <summary>
    /// Row owned by one supplier.
    /// </summary>
    public interface IProviders
    {
        Guid ProvidersId { get; set; }
    }

    /// <summary>
    /// Row scoped to one store.
    /// </summary>
    public interface IStore
    {
        Guid StoreId { get; set; }
    }
}

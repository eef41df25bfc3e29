using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore.ChangeTracking;

namespace RALNOZA.Utils
{
    public static class EntityLateStage
    {
        /// <summary>
        /// Stamps the entries before they are written: added rows get their creation stamps,
        /// changed rows their modification stamps, and a deleted FullEntity is kept, owned parts
        /// and all, as a change with its deletion stamps instead.
        /// </summary>
        public static void LateStage(IEnumerable<EntityEntry> entries, LoginUser loginUser)
        {
            var now = DateTime.Now;
            var userId = loginUser?.UserId;
            foreach (var entry in entries.ToList())
            {
                if (entry.Entity is not BaseEntity entity) continue;
                switch (entry.State)
                {
                    case EntityState.Added:
                        entity.CreationTime = now;
                        entity.CreatorId = userId;
                        break;
                    case EntityState.Modified:
                        entity.LastModificationTime = now;
                        entity.LastModifierId = userId;
                        break;
                    //框架逻辑删除
                    case EntityState.Deleted when entity is FullEntity full:
                        entry.State = EntityState.Modified;
                        // Removing the row removed its owned parts too; they stay with it.
                        foreach (var owned in entry.References.Select(r => r.TargetEntry).Where(e => e?.State == EntityState.Deleted && e.Metadata.IsOwned()))
                            owned.State = EntityState.Modified;
                        full.IsDeleted = true;
                        full.DeletionTime = now;
                        full.DeleterId = userId;
                        break;
                }
            }
        }
    }
}

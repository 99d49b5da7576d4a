/*
 * Carries one task record for a user: ids, record time, task type, two integral values and
 * optional project keys, with no logic of its own.
 */
using System;

namespace TortaVia.NetTrmp.Common.Model
{
    [Serializable]
    public class TaskMessage
    {
        #region 属性

        public Guid ID { get; set; }

        /// <summary>
        /// Set once from the type's full name and shared by all instances.
        /// </summary>
        public static string MessageTypeId { get; } = typeof(TaskMessage).FullName;

        public Guid RecordID { get; set; }

        public DateTime DateRecord { get; set; }

        public string Username { get; set; }

        public int TaskType { get; set; }

        public double Integral { get; set; }

        public decimal OriIntegral { get; set; }

        public int? ProjTKID { get; set; }

        public Guid? Proj2ID { get; set; }

        public Guid? ProjID { get; set; }

        #endregion
    }
}

using System;
using TortaVia.NetTrmp.Common.Enums;

namespace TortaVia.NetTrmp.Common.Model.Exam
{
    /// <summary>
    /// 考试结果分数改变消息
    /// </summary>
    public class ExamResultScoreChange
    {
        /// <summary>
        /// 考试Id
        /// </summary>
        public Guid ExamId { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// 用户分数
        /// </summary>
        public decimal Score { get; set; }

        /// <summary>
        /// 结果记录Id
        /// </summary>
        public Guid ResultId { get; set; }

        /// <summary>
        /// 考试类型
        /// </summary>
        public int ExamType { get; set; }
        
        /// <summary>
        /// 消息类型Id
        /// </summary>
        public static string MessageTypeId { get; } = typeof(ExamResultScoreChange).FullName;
    }
}

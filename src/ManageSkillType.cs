/*
 * Holds a management skill type node with a parent link, a usage count, an ordering value and a
 * delete flag, each kept in a backing field behind a plain property. Equality and hashing use MSId
 * alone, so instances match in sets and dictionaries by identifier whatever their other values.
 */
using System;

namespace TortaVia.NetTrmp.Common.Model
{
    [Serializable]

    public class ManageSkillType
    {
        #region 构造函数
        /// <summary>
        /// MSId is not assigned here and stays Guid.Empty, as does ParentMSId. CreateTime takes the
        /// local time at construction.
        /// </summary>
        public ManageSkillType()
        {
            _mstext = string.Empty;
            _parentmsid = Guid.Empty;
            _countreference = 0;
            _orderindex = 0;
            _createtime = DateTime.Now;
            _updatetime = null;
            _creator = string.Empty;
            _deletesign = 0;
        }
        #endregion
        #region 私有变量
        private Guid _msid;
        private string _mstext;
        private Guid _parentmsid;
        private int? _countreference;
        private int? _orderindex;
        private DateTime? _createtime;
        private DateTime? _updatetime;
        private string _creator;
        private int? _deletesign;
        private string _QueryId = string.Empty;
        #endregion
        #region Model
        public string QueryId
        {
            set { _QueryId = value; }
            get { return _QueryId; }
        }
        public Guid MSId
        {
            set { _msid = value; }
            get { return _msid; }
        }
        public string MSText
        {
            set { _mstext = value; }
            get { return _mstext; }
        }
        public Guid ParentMSId
        {
            set { _parentmsid = value; }
            get { return _parentmsid; }
        }
        public int? CountReference
        {
            set { _countreference = value; }
            get { return _countreference; }
        }
        public int? OrderIndex
        {
            set { _orderindex = value; }
            get { return _orderindex; }
        }
        public DateTime? CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        public DateTime? UpdateTime
        {
            set { _updatetime = value; }
            get { return _updatetime; }
        }
        public string Creator
        {
            set { _creator = value; }
            get { return _creator; }
        }
        public int? DeleteSign
        {
            set { _deletesign = value; }
            get { return _deletesign; }
        }
        #endregion

        /// <summary>
        /// Only MSId is compared. Any other type, or null, gives false, and two new instances that
        /// both carry Guid.Empty compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            ManageSkillType msType = obj as ManageSkillType;
            if (msType != null && msType.MSId == this.MSId)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Hashes MSId alone to stay consistent with Equals. Changing MSId while the object is in a
        /// hash set or used as a dictionary key leaves it filed under the old hash.
        /// </summary>
        public override int GetHashCode()
        {
            return this.MSId.GetHashCode();
        }
    }
}

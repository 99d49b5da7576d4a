/*
 * Holds two plain records, each stored in backing fields behind properties. The first is a skill
 * type entry with an integer ID, parent ID, name and flags. The second is a relation that links a
 * username to an MSId.
 */
using System;

namespace TortaVia.NetTrmp.Common.Model
{
    #region 人员指挥技艺记录 人员指挥技艺类型表
    [Serializable]

    public class PeopleManageSkill
    {
        #region 构造函数
        public PeopleManageSkill() { }
        #endregion
        #region 私有变量
        private int _id;
        private string _typename;
        /// <summary>
        /// For instances built in code, PID and Flag start at -1 and ManageSkillType at 0. Null can
        /// still be assigned because the fields are nullable.
        /// </summary>
        private int? _pid = -1;
        private int? _flag = -1;
        private int? _manageSkillType = 0;
        #endregion
        #region Model
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        public int? PID
        {
            set { _pid = value; }
            get { return _pid; }
        }
        public string TypeName
        {
            set { _typename = value; }
            get { return _typename; }
        }
        public int? Flag
        {
            set { _flag = value; }
            get { return _flag; }

        }
        public int? ManageSkillType
        {
            set { _manageSkillType = value; }
            get { return _manageSkillType; }
        }
        #endregion
    }
    /// <summary>
    /// PeopleMSRelation:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class PeopleMSRelation
    {
        #region 构造函数
        public PeopleMSRelation()
        {
            // Each new relation gets a fresh RelationId, so a value read from storage has to be
            // assigned over it. Username starts empty and MSId starts as Guid.Empty.
            _relationid = Guid.NewGuid();
            _username = string.Empty;
            _msid = Guid.Empty;
        }
        #endregion
        #region 私有变量
        private Guid _relationid;
        private string _username;
        private Guid _msid;
        #endregion
        #region Model
        public Guid RelationId
        {
            set { _relationid = value; }
            get { return _relationid; }
        }
        public string Username
        {
            set { _username = value; }
            get { return _username; }
        }
        public Guid MSId
        {
            set { _msid = value; }
            get { return _msid; }
        }
        #endregion
    }
    #endregion
}

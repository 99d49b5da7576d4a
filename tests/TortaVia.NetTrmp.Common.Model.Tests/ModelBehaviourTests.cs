/*
 * Checks behaviour that model classes add beyond plain storage: masking of personal fields,
 * equality by id, cloning and message type identifiers. Each test builds models directly and
 * asserts on their properties, with no tables or serializers involved.
 */
using System;
using TortaVia.NetTrmp.Common.Enums;
using TortaVia.NetTrmp.Common.Model.Exam;
using TortaVia.NetTrmp.Common.Model.User;
using Xunit;

namespace TortaVia.NetTrmp.Common.Model.Tests
{
    public class ModelBehaviourTests
    {
        [Fact]
        public void People_MasksIdCardAndTelephone()
        {
            // Reading IDCard keeps the first four and last three characters and stars the middle
            // eleven. Reading Telephone keeps three and four characters around four stars. The
            // Real* properties return the text as it was set.
            var people = new People { IDCard = "110101199003071234", Telephone = "13912345678" };
            Assert.Equal("1101***********234", people.IDCard);
            Assert.Equal("139****5678", people.Telephone);
            Assert.Equal("110101199003071234", people.RealIDCard);
            Assert.Equal("13912345678", people.RealTelephone);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("")]
        public void People_NullOrEmpty_PassesThrough(string value)
        {
            // Masking leaves null and empty values as they are.
            var people = new People { IDCard = value, Telephone = value };
            Assert.Equal(value, people.IDCard);
            Assert.Equal(value, people.Telephone);
        }

        [Fact]
        public void ManageSkillType_EqualsByMSId()
        {
            var id = Guid.NewGuid();
            // Equality and hash code follow MSId alone, so a different MSText does not matter.
            var a = new ManageSkillType { MSId = id, MSText = "a" };
            var b = new ManageSkillType { MSId = id, MSText = "b" };
            Assert.Equal(a, b);
            Assert.Equal(a.GetHashCode(), b.GetHashCode());
            Assert.NotEqual(a, new ManageSkillType { MSId = Guid.NewGuid(), MSText = "a" });
        }

        /// <summary>
        /// The subclass shows that Clone keeps the runtime type rather than building a base
        /// Company.
        /// </summary>
        class BranchCompany : Company { }

        [Fact]
        public void Clones_KeepTypeAndValues()
        {
            var company = new BranchCompany { ID = "c1", Name = "Acme", CompanyType = 2, OrderIndex = 3 };
            var copy = company.Clone();
            Assert.IsType<BranchCompany>(copy);
            Assert.NotSame(company, copy);
            Assert.Equal(("c1", "Acme", (int?)2, 3), (copy.ID, copy.Name, copy.CompanyType, copy.OrderIndex));

            var ui = new AppUI { CustomerIndexLogo = Guid.NewGuid() };
            var uiCopy = (AppUI)ui.Clone();
            Assert.NotSame(ui, uiCopy);
            Assert.Equal(ui.CustomerIndexLogo, uiCopy.CustomerIndexLogo);
        }

        [Fact]
        public void MessageTypeIds_AreFullNames()
        {
            Assert.Equal("TortaVia.NetTrmp.Common.Model.TaskMessage", TaskMessage.MessageTypeId);
            Assert.Equal("TortaVia.NetTrmp.Common.Model.User.LoginMessage", LoginMessage.MessageTypeId);
            Assert.Equal("TortaVia.NetTrmp.Common.Model.Exam.ExamResultScoreChange", ExamResultScoreChange.MessageTypeId);
            // SystemCode declares no named members, so this cast value only checks that the
            // property keeps what it is given.
            Assert.Equal((SystemCode)2, new LoginMessage { SystemCode = (SystemCode)2 }.SystemCode);
        }
    }
}

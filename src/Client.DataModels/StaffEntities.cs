/*
 * Two plain data holders: DKStaffEntity carries one staff record, and HR_CMN_StaffEntity carries
 * optional extra search conditions that ClearEntityValue resets in one call. Neither has any logic
 * beyond that reset.
 */
using System;

namespace Brisalin.LANLEVO.PRD.Client.DataModels
{
    /// <summary>
    /// 员工实体（员工查询框）
    /// </summary>
    public class DKStaffEntity
    {
        public int StaffID { get; set; }
        public string StaffCode { get; set; }
        public string StaffName { get; set; }
        public int StaffStatus { get; set; }
        /// <summary>
        /// Jobs, OrganizationID and Post are nullable, so an unset value reads as null, not 0; each
        /// has a matching name string.
        /// </summary>
        public int? Jobs { get; set; }
        public string JobsName { get; set; }
        public int? OrganizationID { get; set; }
        public string OrganizationName { get; set; }
        public int? Post { get; set; }
        public string PostName { get; set; }
        /// <summary>
        /// Nullable, unlike OPTimeStamp, which is never null and defaults to DateTime.MinValue.
        /// </summary>
        public DateTime? ExProbationEndDate { get; set; }
        public DateTime OPTimeStamp { get; set; }
    }

    /// <summary>
    /// 员工更多查询条件实体
    /// </summary>
    public class HR_CMN_StaffEntity
    {
        public string IDCardNo { get; set; }
        /// <summary>
        /// A plain bool next to the two nullable birthday bounds; a clear sets it to false.
        /// </summary>
        public bool IsCheckBirthday { get; set; }
        public DateTime? StartBirthday { get; set; }
        public DateTime? EndBirthday { get; set; }
        /// <summary>
        /// Gender is a string, while MaritalStatus, National and Educational are nullable ints;
        /// each has a Name partner.
        /// </summary>
        public string Gender { get; set; }
        public string GenderName { get; set; }
        public int? MaritalStatus { get; set; }
        public string MaritalStatusName { get; set; }
        public string HomeTown { get; set; }
        public string PolicitalStatus { get; set; }
        public int? National { get; set; }
        public string NationalName { get; set; }
        public int? Educational { get; set; }
        public string EducationalName { get; set; }
        public string Graduated { get; set; }
        public string SpecialField { get; set; }
        public string Telephone { get; set; }

        /// <summary>
        /// 清空所有条件
        /// </summary>
        public void ClearEntityValue()
        {
            // Every property is reset here; a property added to the class but not to this list
            // keeps its value across a clear.
            this.IDCardNo = null;
            this.IsCheckBirthday = false;
            this.StartBirthday = null;
            this.EndBirthday = null;
            this.Gender = null;
            this.GenderName = null;
            this.MaritalStatus = null;
            this.MaritalStatusName = null;
            this.HomeTown = null;
            this.PolicitalStatus = null;
            this.National = null;
            this.NationalName = null;
            this.Educational = null;
            this.EducationalName = null;
            this.Graduated = null;
            this.SpecialField = null;
            this.Telephone = null;
        }
    }
}

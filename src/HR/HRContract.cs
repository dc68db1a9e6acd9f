/*
 * Defines the employee record that WCF's DataContractSerializer exchanges with clients: each value
 * is a string kept in a private field and exposed through a property marked DataMember. Only the
 * properties are marked, so the wire names are the property names as written, in mixed styles such
 * as emp_cd, Nationality, grade and EMP_INACTIVE, and never the field names.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace NorleLin.HR
{
    public class hrContract
    {


    }

    /// <summary>
    /// Dates such as emp_dob and emp_doj and the EMP_INACTIVE value are carried as plain strings;
    /// nothing here parses or checks them, so their format is whatever the producer sends.
    /// </summary>
    [DataContract]
    public class employee
    {
        private string empCd;
        private string empName;
        private string empCC;
        private string empSex;
        private string empDob;
        private string empNat;
        private string empNatio;
        private string empLoc;
        private string empLocTel;
        private string empNatAdd;
        private string empMail;
        private string empDoj;
        private string empDept;
        private string deptName;
        private string empDesg;
        private string desgName;
        private string empGrade;
        private string gradeName;
        private string empCat;
        private string categoryName;
        private string report;
        private string appr;
        private string rvwr;
        private string empInactive;

        /// <summary>
        /// Renaming any of these properties changes the serialized member name and breaks clients
        /// bound to it; renaming only the backing field has no effect on the wire.
        /// </summary>
        [DataMember]
        public string emp_cd { get { return this.empCd; } set { this.empCd = value; } }
        [DataMember]
        public string emp_name { get { return this.empName; } set { this.empName = value; } }
        [DataMember]
        public string emp_cc { get { return this.empCC; } set { this.empCC = value; } }
        [DataMember]
        public string emp_sex { get { return this.empSex; } set { this.empSex = value; } }
        [DataMember]
        public string emp_dob { get { return this.empDob; } set { this.empDob = value; } }
        [DataMember]
        public string emp_nat { get { return this.empNat; } set { this.empNat = value; } }
        /// <summary>
        /// Nationality, dept_name, desg_name, grade and category each sit beside an emp_ property
        /// as a separate member, so both values are set and serialized independently.
        /// </summary>
        [DataMember]
        public string Nationality { get { return this.empNatio; } set { this.empNatio = value; } }
        [DataMember]
        public string emp_local_add { get { return this.empLoc; } set { this.empLoc = value; } }
        [DataMember]
        public string emp_local_tel { get { return this.empLocTel; } set { this.empLocTel = value; } }
        [DataMember]
        public string emp_nat_add { get { return this.empNatAdd; } set { this.empNatAdd = value; } }
        [DataMember]
        public string emp_email { get { return this.empMail; } set { this.empMail = value; } }
        [DataMember]
        public string emp_doj { get { return this.empDoj; } set { this.empDoj = value; } }
        [DataMember]
        public string emp_dept { get { return this.empDept; } set { this.empDept = value; } }
        [DataMember]
        public string dept_name { get { return this.deptName; } set { this.deptName = value; } }
        [DataMember]
        public string emp_desg { get { return this.empDesg; } set { this.empDesg = value; } }
        [DataMember]
        public string desg_name { get { return this.desgName; } set { this.desgName = value; } }
        [DataMember]
        public string emp_grade { get { return this.empGrade; } set { this.empGrade = value; } }
        [DataMember]
        public string grade { get { return this.gradeName; } set { this.gradeName = value; } }
        [DataMember]
        public string emp_cat { get { return this.empCat; } set { this.empCat = value; } }
        [DataMember]
        public string category { get { return this.categoryName; } set { this.categoryName = value; } }
        [DataMember]
        public string emp_report_to { get { return this.report; } set { this.report = value; } }
        [DataMember]
        public string emp_appraisor { get { return this.appr; } set { this.appr = value; } }
        [DataMember]
        public string emp_rvwr { get { return this.rvwr; } set { this.rvwr = value; } }
        /// <summary>
        /// EMP_INACTIVE is the only upper-case member name, and clients must match that casing
        /// exactly.
        /// </summary>
        [DataMember]
        public string EMP_INACTIVE { get { return this.empInactive; } set { this.empInactive = value; } }

    }



}

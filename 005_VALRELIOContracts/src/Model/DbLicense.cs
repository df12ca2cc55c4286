using System;

namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// A row of the DbLicenses table (migration 1.2-Release); DesignWmtService names it.
    /// </summary>
    public class DbLicense : BaseEntity
    {
        public int Id { get; set; }
        public int Hosp { get; set; }
        public string Vendor { get; set; }
        public int FileName { get; set; }
        public string Title { get; set; }
        public string LicenseNo { get; set; }
        public DateTime InstallDate { get; set; }
    }
}

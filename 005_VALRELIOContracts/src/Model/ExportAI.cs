/*
 * ExportAI flattens one patient's results from four kinds of test into a single CSV row for
 * CsvHelper. An ExportAI is built from a Patient, and then each SetXxxResult call copies that
 * result's scores into nullable properties; for WMT and NV it also copies reaction times.
 * ExportAIMap gives each property its column header. Results can be supplied in any order, or not
 * at all, and the columns of any test left unset stay null. ExportAIMsvt and ExportAIWmt have no
 * members.
 */
using CsvHelper.Configuration;

namespace VALRELIO.Contracts.Model
{
    public class ExportAI
    {
        /// <summary>
        /// The constructor stores this without a check, and Name reads it, so a row needs a
        /// non-null patient before Name is read.
        /// </summary>
        private Patient _patient;
        /// <summary>
        /// Joins the names with one space, so "Ann" and "Lee" give "Ann Lee". C# treats a null part
        /// as empty here, so a missing last name leaves a trailing space.
        /// </summary>
        public string Name { get { return _patient.FirstName + " " + _patient.LastName; } }

        /// <summary>
        /// Keeps the last non-null WMT result passed in. The row values come from the copied
        /// properties below, not from this field.
        /// </summary>
        private WmtResult _wmtResult;
        /// <summary>
        /// The setters are private, so only SetWmtResult fills these, and they stay null until it
        /// receives a result.
        /// </summary>
        public decimal? WmtIR { get; private set; }
        public decimal? WmtDR { get; private set; }
        public decimal? WmtCNS { get; private set; }
        public decimal? WmtMC { get; private set; }
        public decimal? WmtPA { get; private set; }
        public decimal? WmtFR { get; private set; }
        public decimal? WmtLDFR { get; private set; }

        /// <summary>
        /// Works like the WMT group: SetMsvtResult fills these five from one MSVT result.
        /// </summary>
        private MsvtResult _msvtResult;
        public decimal? MsvtIR { get; private set; }
        public decimal? MsvtDR { get; private set; }
        public decimal? MsvtCNS { get; private set; }
        public decimal? MsvtPA { get; private set; }
        public decimal? MsvtFR { get; private set; }

        /// <summary>
        /// SetNvResult fills these, together with the eight NV timing properties further down.
        /// </summary>
        private NvResult _nvResult;
        public decimal? NvIR { get; private set; }
        public decimal? NvDR { get; private set; }
        public decimal? NvCNS { get; private set; }
        public decimal? NvDRA { get; private set; }
        public decimal? NvDRV { get; private set; }
        public decimal? NvPA { get; private set; }
        public decimal? NvFR { get; private set; }

        /// <summary>
        /// SetMciResult fills these nine MCI scores.
        /// </summary>
        private MciResult _mciResult;
        public decimal? MciGMP { get; private set; }
        public decimal? MciNIP { get; private set; }
        public decimal? MciVSMP { get; private set; }
        public decimal? MciVMP { get; private set; }
        public decimal? MciPIM { get; private set; }
        public decimal? MciMIW { get; private set; }
        public decimal? MciIRM { get; private set; }
        public decimal? MciACB { get; private set; }
        public decimal? MciAAB { get; private set; }

        /// <summary>
        /// These three WMT times are double? while every other value column is decimal?.
        /// SetWmtResult fills the WMT times and SetNvResult fills the NV ones.
        /// </summary>
        public double? WmtIR_RT { get; private set; }
        public double? WmtDR_RT { get; private set; }
        public double? WmtMC_RT { get; private set; }
        public decimal? NvIR_CRT { get; private set; }
        public decimal? NvIR_IRT { get; private set; }
        public decimal? NvDR_CRT { get; private set; }
        public decimal? NvDR_IRT { get; private set; }
        public decimal? NvDRA_CRT { get; private set; }
        public decimal? NvDRA_IRT { get; private set; }
        public decimal? NvDRV_CRT { get; private set; }
        public decimal? NvDRV_IRT { get; private set; }

        public void SetWmtResult(WmtResult result)
        {
            // A null result is ignored, so values from an earlier call remain. A second non-null
            // call overwrites all ten WMT values: seven scores and three average times.
            if (result != null)
            {
                _wmtResult = result;
                WmtIR = result.IRPcent;
                WmtDR = result.DRPcent;
                WmtCNS = result.CNSPcent;
                WmtMC = result.MCPcent;
                WmtPA = result.PAPcent;
                WmtFR = result.FRPcent;
                WmtLDFR = result.LDFRPcent;

                WmtIR_RT = result.IRAvgRT;
                WmtDR_RT = result.DRAvgRT;
                WmtMC_RT = result.MCAvgRT;
            }
        }

        public void SetMsvtResult(MsvtResult result)
        {
            // Same rule as WMT: null changes nothing, and a new result replaces all five MSVT
            // scores.
            if (result != null)
            {
                _msvtResult = result;
                MsvtIR = result.IR;
                MsvtDR = result.DR;
                MsvtCNS = result.CNS;
                MsvtPA = result.PA;
                MsvtFR = result.FR;
            }
        }

        public void SetNvResult(NvResult result)
        {
            // Copies seven scores and eight correct/incorrect times in one step, so every NV
            // column comes from the same result.
            if (result != null)
            {
                _nvResult = result;
                NvIR = result.IR;
                NvDR = result.DR;
                NvCNS = result.CNS;
                NvDRA = result.DRA;
                NvDRV = result.DRV;
                NvPA = result.PA;
                NvFR = result.FR;
                NvIR_CRT = result.IR_CRT;
                NvIR_IRT = result.IR_IRT;
                NvDR_CRT = result.DR_CRT;
                NvDR_IRT = result.DR_IRT;
                NvDRA_CRT = result.DRA_CRT;
                NvDRA_IRT = result.DRA_IRT;
                NvDRV_CRT = result.DRV_CRT;
                NvDRV_IRT = result.DRV_IRT;
            }
        }

        public void SetMciResult(MciResult result)
        {
            // Copies the nine MCI scores. A null result leaves them as they were.
            if (result != null)
            {
                _mciResult = result;
                MciGMP = result.GMP;
                MciNIP = result.NIP;
                MciVSMP = result.VSMP;
                MciVMP = result.VMP;
                MciPIM = result.PIM;
                MciMIW = result.MIW;
                MciIRM = result.IRM;
                MciACB = result.ACB;
                MciAAB = result.AAB;
            }
        }

        /// <summary>
        /// Only the patient is needed up front. Each test's values are added afterward through its
        /// setter.
        /// </summary>
        public ExportAI(Patient patient)
        {
            _patient = patient;
        }
    }

    /// <summary>
    /// No Map call sets an Index, so the columns follow the order of the calls: name, then the WMT,
    /// MSVT, NV and MCI scores, then every timing column.
    /// </summary>
    public sealed class ExportAIMap : ClassMap<ExportAI>
    {
        /// <summary>
        /// These constants are the CSV header texts, so changing one renames that column in every
        /// exported file.
        /// </summary>
        public const string Name = "name";
        public const string Wmt_IR = "wmtir";
        public const string Wmt_DR = "wmtdr";
        public const string Wmt_CNS = "consistc";
        public const string Wmt_MC = "multchoi";
        public const string Wmt_PA = "passoc";
        public const string Wmt_FR = "freerec";
        public const string Wmt_LDFR = "delfree";
        public const string Wmt_IR_RT = "wmtir_resptime";
        public const string Wmt_DR_RT = "wmtdr_resptime";
        public const string Wmt_MC_RT = "wmtmc_resptime";
        public const string Msvt_IR = "msvtir";
        public const string Msvt_DR = "msvtdr";
        public const string Msvt_CNS = "msvtcons";
        public const string Msvt_PA = "msvtpa";
        public const string Msvt_FR = "msvtfr";
        public const string Nv_IR = "nvmsvtir";
        public const string Nv_DR = "nvmsvtdr";
        public const string Nv_CNS = "nvmsvtcn";
        public const string Nv_DRA = "nvmsdra";
        public const string Nv_DRV = "nvmsdrv";
        public const string Nv_PA = "nvmsvtpa";
        public const string Nv_FR = "nvmsvtfr";
        public const string Nv_IRCRT = "nvmsvtir_crt";
        public const string Nv_IRIRT = "nvmsvtir_irt";
        public const string Nv_DRCRT = "nvmsvtdr_crt";
        public const string Nv_DRIRT = "nvmsvtdr_irt";
        public const string Nv_DRACRT = "nvmsvtdra_crt";
        public const string Nv_DRAIRT = "nvmsvtdra_irt";
        public const string Nv_DRVCRT = "nvmsvtdrv_crt";
        public const string Nv_DRVIRT = "nvmsvtdrv_irt";
        
	    public const string Mci_GMP = "Mci_gmp1";
        public const string Mci_NIP = "nip";
        public const string Mci_VSMP = "vsmp";
        public const string Mci_VMP = "vmp";
        public const string Mci_PIM = "pim";
        public const string Mci_MIW = "miw";
        public const string Mci_IRM = "irm";
        public const string Mci_ACB = "acb";
        public const string Mci_AAB = "aab";

        public ExportAIMap()
        {
            // Inside this class the bare Name means the constant "name", not the ExportAI
            // property, so the header is the string "name".
            Map(m => m.Name).Name(Name);
            Map(m => m.WmtIR).Name(Wmt_IR);
            Map(m => m.WmtDR).Name(Wmt_DR);
            Map(m => m.WmtCNS).Name(Wmt_CNS);
            Map(m => m.WmtMC).Name(Wmt_MC);
            Map(m => m.WmtPA).Name(Wmt_PA);
            Map(m => m.WmtFR).Name(Wmt_FR);
            Map(m => m.WmtLDFR).Name(Wmt_LDFR);
            Map(m => m.MsvtIR).Name(Msvt_IR);
            Map(m => m.MsvtDR).Name(Msvt_DR);
            Map(m => m.MsvtCNS).Name(Msvt_CNS);
            Map(m => m.MsvtPA).Name(Msvt_PA);
            Map(m => m.MsvtFR).Name(Msvt_FR);
            Map(m => m.NvIR).Name(Nv_IR);
            Map(m => m.NvDR).Name(Nv_DR);
            Map(m => m.NvCNS).Name(Nv_CNS);
            Map(m => m.NvDRA).Name(Nv_DRA);
            Map(m => m.NvDRV).Name(Nv_DRV);
            Map(m => m.NvPA).Name(Nv_PA);
            Map(m => m.NvFR).Name(Nv_FR);

			Map(m => m.MciGMP).Name(Mci_GMP);
            Map(m => m.MciNIP).Name(Mci_NIP);
            Map(m => m.MciVSMP).Name(Mci_VSMP);
            Map(m => m.MciVMP).Name(Mci_VMP);
            Map(m => m.MciPIM).Name(Mci_PIM);
            Map(m => m.MciMIW).Name(Mci_MIW);
            Map(m => m.MciIRM).Name(Mci_IRM);
            Map(m => m.MciACB).Name(Mci_ACB);
            Map(m => m.MciAAB).Name(Mci_AAB);

            // The timing columns come after all the score columns. Moving these calls changes the
            // file layout, which any reader of the file depends on.
            Map(m => m.WmtIR_RT).Name(Wmt_IR_RT);
            Map(m => m.WmtDR_RT).Name(Wmt_DR_RT);
            Map(m => m.WmtMC_RT).Name(Wmt_MC_RT);
            Map(m => m.NvIR_CRT).Name(Nv_IRCRT);
            Map(m => m.NvIR_IRT).Name(Nv_IRIRT);
            Map(m => m.NvDR_CRT).Name(Nv_DRCRT);
            Map(m => m.NvDR_IRT).Name(Nv_DRIRT);
            Map(m => m.NvDRA_CRT).Name(Nv_DRACRT);
            Map(m => m.NvDRA_IRT).Name(Nv_DRAIRT);
            Map(m => m.NvDRV_CRT).Name(Nv_DRVCRT);
            Map(m => m.NvDRV_IRT).Name(Nv_DRVIRT);
        }
    }

    public class ExportAIMsvt
    {
    }

    public class ExportAIWmt
    {
    }
}

namespace AI
{
    /// <summary>
    /// Column names for the statistics export; changing a value renames a column in exported data
    /// and breaks existing analysis files that expect the old name.
    /// </summary>
    public static class SPSS
    {
        /// <summary>
        /// Name of the table that holds all exported scores, one row per patient keyed by the name
        /// column.
        /// </summary>
        public const string TableName = "AllData";
        public const string Name = "name";

        /// <summary>
        /// Several WMT names are short legacy words rather than prefixed codes; keep them as they
        /// are.
        /// </summary>
        public const string Wmt_IR = "wmtir";	// Item recognition - WMT immediate recall
        public const string Wmt_DR = "wmtdr";       // Item recognition - WMT delayed recall
        public const string Wmt_CNS = "consistc";   // Item recognition - WMT consistency
        public const string Wmt_MC = "multchoi";    // Item recognition - WMT multiple choice
        public const string Wmt_PA = "passoc";      // Item recognition - WMT paired associations
        public const string Wmt_FR = "freerec";     // Item recognition - WMT free recall
        public const string Wmt_LDFR = "delfree";    // Item recognition - WMT long delay free recall
        public const string Wmt_IR_RT = "wmtir_resptime"; // Item recognition _ WMT immediate recall response time
        public const string Wmt_DR_RT = "wmtdr_resptime"; // Item recognition - WMT delayed recall response time
        public const string Wmt_MC_RT = "wmtmc_resptime"; // Item recognition - WMT multiple choice response time

        public const string Msvt_IR = "msvtir";
        public const string Msvt_DR = "msvtdr";
        public const string Msvt_CNS = "msvtcons";
        public const string Msvt_PA = "msvtpa";
        public const string Msvt_FR = "msvtfr";

        public const string NvMsvt_IR = "nvmsvtir";
        public const string NvMsvt_DR = "nvmsvtdr";
        public const string NvMsvt_CNS = "nvmsvtcn";
        public const string NvMsvt_DRA = "nvmsdra";
        public const string NvMsvt_DRV = "nvmsdrv";
        public const string NvMsvt_PA = "nvmsvtpa";
        public const string NvMsvt_FR = "nvmsvtfr";

        /// <summary>
        /// Suffix _crt is paired with _irt for each subtest; keep both names of a pair consistent
        /// when adding one.
        /// </summary>
        public const string NvMsvt_IRCRT = "nvmsvtir_crt";
        public const string NvMsvt_IRIRT = "nvmsvtir_irt";
        public const string NvMsvt_DRCRT = "nvmsvtdr_crt";
        public const string NvMsvt_DRIRT = "nvmsvtdr_irt";
        public const string NvMsvt_DRACRT = "nvmsvtdra_crt";
        public const string NvMsvt_DRAIRT = "nvmsvtdra_irt";
        public const string NvMsvt_DRVCRT = "nvmsvtdrv_crt";
        public const string NvMsvt_DRVIRT = "nvmsvtdrv_irt";

        /// <summary>
        /// The only value here with capitals; column lookup may depend on exact case, so keep it as
        /// written.
        /// </summary>
        public const string Mci_GMP = "Mci_gmp1";
        public const string Mci_NIP = "nip";
        public const string Mci_VSMP = "vsmp";
        public const string Mci_VMP = "vmp";
        public const string Mci_PIM = "pim";
        public const string Mci_MIW = "miw";
        public const string Mci_IRM = "irm";
        public const string Mci_ACB = "acb";
        public const string Mci_AAB = "aab";

    }
}

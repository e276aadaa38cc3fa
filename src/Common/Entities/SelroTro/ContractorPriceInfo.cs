namespace GALBEVIA.Integrations.BaseLinker.Common.Entities.SelroTro
{
    /// <summary>
    /// What the ERP needs to price an article for a contractor.
    /// </summary>
    public class ContractorPriceInfo
    {
        public int ContractorId { get; }
        public int BranchId { get; }
        public bool NegativeDiscount { get; }
        public int CurrencyNumber { get; }

        public ContractorPriceInfo(int contractorId, int branchId, bool negativeDiscount, int currencyNumber)
        {
            ContractorId = contractorId;
            BranchId = branchId;
            NegativeDiscount = negativeDiscount;
            CurrencyNumber = currencyNumber;
        }
    }
}

/*
 * Deposit types 0 to 2; None is 0, and FastDeposit takes 2 by following OtherMethod.
 */
namespace eBay.SDK.Model.Sale
{
    // ========================================================================================
    // DepositTypeEnum
    //
    //
    // ----------------------------------------------------------------------------------------
    public enum DepositTypeEnum
    {
        None = 0,

        OtherMethod = 1,

        FastDeposit
    }
}

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Column indexes of the client order grid of the retail basket (frmCreateRetailBasket); column 23 is the delete tick box.
    /// The requests and the basket's rows take the security's exchange id (token) at 22, a spread's second leg at 17 and 18.
    /// </summary>
    public enum BasketOrderGrid
    {
        COL_SEL = 0,
        COL_RETRY = 1,
        COL_BUYSELL = 2,
        COL_unkown = 3,
        COL_EXCH = 4,
        COL_INST = 5,
        COL_SYMBOL = 6,
        COL_EXPDT = 7,
        COL_STRIKEPRICE = 8,
        COL_OPTTYPE = 9,
        COL_QUANTITY = 10,
        COL_PRICE = 11,
        COL_DISCQTY = 12,
        COL_TRIGGERPRICE = 13,
        COL_ORDPROCTYPE = 14,
        COL_PRODUCT = 15,
        COL_EMARGINDATE = 16,
        COL_BOSYMBOLNAME = 17,
        COL_BOEXPIRYDATE = 18,
        COL_COVERORDER = 19,
        COL_BRACKETORDER = 20,
        COL_PRICETYPE = 21,
        COL_TOKENID = 22
    }
}

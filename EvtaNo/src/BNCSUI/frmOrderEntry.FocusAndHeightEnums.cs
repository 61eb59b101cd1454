/*
 * Enums that name controls by identifier and a set of height cases. ControlsToFocus and
 * CntrlToFocus both start at None, so a default value means no control.
 */
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public enum ControlsToFocus
    {
        /// <summary>
        /// Members are implicitly numbered from 0 in declaration order, so inserting one shifts
        /// every later value.
        /// </summary>
        None,
        txtOutQuantity,
        txtPrice,
        txtCustID,
        txtClientID,
        txtInc,
        txtDec,
        txtOrdQty,
        txtQtyPer,
        txtNoOfOrders,
        txtPLimitPrice,
        txtPQPrice,
        txtPQInc,
        txtPQDec,
        txtPQPriceInc,
        txtPQPriceDec,      
        txtPQOrdQty,
        txtPQQtyPer,
        txtPQLimitPrice,
        txtPTPrice,
        txtPTLmtPrice,
        txtPTNseQty,
        txtPTBseQty,
        txtPTNsePer,
        txtPTBsePer,
        txtPTOrdNSE,
        txtPTOrdBSE,
        txtPTPerNSE,
        txtPTPerBSE,
        txtPTNoOrdNSE,
        txtPTNoOrdBSE,
        dtpPTFromTime,
        txtPTTimeInt,
        txtVTIncQuntity,
        txtVTIntMin
    }
    public enum CntrlToFocus
    {
        /// <summary>
        /// dtpPTFromTime, txtPTTimeInt, txtVTIncQuntity and txtVTIntMin also appear in
        /// ControlsToFocus but have different numeric values here, so values must not be cast
        /// between the two enums.
        /// </summary>
        None,
        dtpPTFromTime,
        dtpPTToTime,
        txtPTTimeInt,
        txtVTIncQuntity,
        txtVTIntMin,
        cboVTExchForBaseVol,
        cboVTExchForSend
        
    }
    enum distinctHeight
    {
        /// <summary>
        /// Numbering starts at 1, so default(distinctHeight), which is 0, is not a named member.
        /// </summary>
        SwitchExchange = 1,
        SwitchDistributionWONominee = 2,
        SwitchDistributionWNominee = 3
       
    }

}

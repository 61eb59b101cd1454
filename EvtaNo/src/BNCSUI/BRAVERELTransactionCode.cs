namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Internal transaction codes of the acknowledgements and rejections the workstation sends back for FIX order instructions (frmBlotter).
    /// </summary>
    public enum BRAVERELTransactionCode
    {
        FIXOIACCREJ = 1,
        FIXOIACCREJCVD,
        FIXOIREJ,
        FIXOIREJSAL,
        FIXOIAMDACC,
        FIXOIAMDACCCVD,
        FIXOIAMDREJ,
        FIXOIAMDREJSAL,
        FIXOICNLACC,
        FIXOICNLACCCVD,
        FIXOICNLREJ,
        FIXOICNLREJSAL,
        FIXOIREASGNCVD,
        FIXOIREASGNREJ,
        FIXOIREASGNREJSAL
    }
}

#pragma warning disable 1591

namespace TraderWorkstation.Resources {
    
    internal partial class rsPelvaTec {
        
        /// <summary>
        /// Each getter looks the text up on every read instead of caching it. A change to the UI
        /// culture therefore shows up the next time a form reads the property, without a restart.
        /// </summary>
        internal static string frmClientWiseAllocation_Percentage {
            get {
                // The key must match the resource entry name exactly, including case. If no entry
                // matches, ResourceManager.GetString returns null rather than throwing, so a
                // control given this value shows no text. The property name and the key can
                // differ, but they are kept identical throughout so a search finds both.
                return ResourceManager.GetString("frmClientWiseAllocation_Percentage", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the text stored under the Product key for resourceCulture. If that culture's
        /// resources lack the entry, ResourceManager falls back through the parent cultures to the
        /// neutral resources. The getter returns null only when none of them has it.
        /// </summary>
        internal static string frmClientWiseAllocation_Product {
            get {
                // The key is a string literal, so the compiler cannot check it against the
                // resource file. A typo here builds without error and only shows up at run time as
                // missing text.
                return ResourceManager.GetString("frmClientWiseAllocation_Product", resourceCulture);
            }
        }
        
        /// <summary>
        /// QaWa is kept exactly as written. The property name and the key are identical, so a
        /// search for either one finds both the getter and its resource entry.
        /// </summary>
        internal static string frmClientWiseAllocation_QaWa {
            get {
                // The property is static and internal. Any form in this assembly can read the
                // caption without creating an instance, and code outside the assembly cannot reach
                // it.
                return ResourceManager.GetString("frmClientWiseAllocation_QaWa", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key names include an underscore inside the column part (Qty_Alloc, Serial_No). Every
        /// localized resource file has to use the same spelling.
        /// </summary>
        internal static string frmClientWiseAllocation_Qty_Alloc {
            get {
                // The property name repeats the key, underscores included. Renaming only the
                // property leaves this lookup working, but renaming only the literal breaks it.
                return ResourceManager.GetString("frmClientWiseAllocation_Qty_Alloc", resourceCulture);
            }
        }
        
        /// <summary>
        /// The rdo prefix marks radio-button captions. This one and rdoQuantity sit next to the
        /// Percentage and Qty_Alloc headers, so both captions should be translated to match those
        /// headers.
        /// </summary>
        internal static string frmClientWiseAllocation_rdoPercentage {
            // If resourceCulture is null, ResourceManager.GetString uses the calling thread's
            // CurrentUICulture. A caption read on a thread with a different UI culture can then
            // come back in another language.
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_rdoPercentage", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is paired with rdoPercentage. If only one of the two has a translation, the other
        /// falls back to the neutral text and the pair shows in mixed languages.
        /// </summary>
        internal static string frmClientWiseAllocation_rdoQuantity {
            get {
                // The result is assigned wherever the caller puts it. If a form sets a control's
                // Text only once at load, a later culture change is not seen until that assignment
                // runs again.
                return ResourceManager.GetString("frmClientWiseAllocation_rdoQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        /// An empty string stored in the resource file is returned as empty. That differs from a
        /// missing entry, which yields null.
        /// </summary>
        internal static string frmClientWiseAllocation_Remarks {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_Remarks", resourceCulture);
            }
        }
        
        /// <summary>
        /// The lookup result is not trimmed or altered. Any leading or trailing spaces kept in the
        /// resource value reach the column header as they are.
        /// </summary>
        internal static string frmClientWiseAllocation_SecID {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_SecID", resourceCulture);
            }
        }
        
        /// <summary>
        /// A satellite file that holds this key with different case or spelling does not override
        /// the text. The lookup falls through to the parent culture's value instead.
        /// </summary>
        internal static string frmClientWiseAllocation_Serial_No {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_Serial_No", resourceCulture);
            }
        }
        
        /// <summary>
        /// This Side key and frmCoverOpenPositions_Side are distinct keys with the same column
        /// part. Translating one leaves the other unchanged.
        /// </summary>
        internal static string frmClientWiseAllocation_Side {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_Side", resourceCulture);
            }
        }
        
        /// <summary>
        /// Nothing here keeps the result, so code that reads it inside a refresh loop repeats the
        /// resource lookup on every read. Reading it once into a local avoids the repeats.
        /// </summary>
        internal static string frmClientWiseAllocation_Status {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_Status", resourceCulture);
            }
        }
        
        /// <summary>
        /// TrdQty and Qty_Alloc are separate keys. The two quantity headers can therefore carry
        /// different wording in each language.
        /// </summary>
        internal static string frmClientWiseAllocation_TrdQty {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_TrdQty", resourceCulture);
            }
        }
        
        /// <summary>
        /// WAP is returned as stored, and no suffix or unit is appended here. Any unit the header
        /// should show has to be part of the resource text itself.
        /// </summary>
        internal static string frmClientWiseAllocation_WAP {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_WAP", resourceCulture);
            }
        }
        
        /// <summary>
        /// A key with no suffix after the form name holds that form's window title. The suffixed
        /// keys hold its controls and grid columns.
        /// </summary>
        internal static string frmCollaterals {
            // The title key has no suffix, so it cannot collide with the suffixed control keys
            // below. A new control key for this form must start with the form name and an
            // underscore to keep that separation.
            get {
                return ResourceManager.GetString("frmCollaterals", resourceCulture);
            }
        }
        
        /// <summary>
        /// The collateral quantity headers (BOSCollQuantity, CollQuantity, CollAvailableQuantity,
        /// CollSellQuantity, FreeQuantity, ReleasableQuantity, WithdrawableQuantity) are separate
        /// keys. Each one needs its own translation even where the English wording is close.
        /// </summary>
        internal static string frmCollaterals_BOSCollQuantity {
            // BOSCollQuantity is looked up exactly as written, including its upper-case prefix.
            // The default ResourceManager lookup is case-sensitive, so a lower-case variant in a
            // resource file would not match.
            get {
                return ResourceManager.GetString("frmCollaterals_BOSCollQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        /// btnClose belongs to this form's key group only. Nothing in this file shares captions
        /// across forms, so another form's close button needs its own key.
        /// </summary>
        internal static string frmCollaterals_btnClose {
            get {
                return ResourceManager.GetString("frmCollaterals_btnClose", resourceCulture);
            }
        }
        
        /// <summary>
        /// The btn prefix marks button captions, just as lbl, rdo and grp mark other control kinds.
        /// Following it for new keys keeps each form's buttons next to one another in this file's
        /// alphabetical order.
        /// </summary>
        internal static string frmCollaterals_btnCollaterals {
            get {
                return ResourceManager.GetString("frmCollaterals_btnCollaterals", resourceCulture);
            }
        }
        
        internal static string frmCollaterals_btnCollCancel {
            get {
                return ResourceManager.GetString("frmCollaterals_btnCollCancel", resourceCulture);
            }
        }
        
        /// <summary>
        /// Release and withdrawal each have an open key, a Cancel key and a Submit key. The three
        /// are read independently, so a missing translation for one falls back on its own without
        /// affecting the others.
        /// </summary>
        internal static string frmCollaterals_btnCollRelease {
            get {
                return ResourceManager.GetString("frmCollaterals_btnCollRelease", resourceCulture);
            }
        }
        
        internal static string frmCollaterals_btnCollReleaseCancel {
            get {
                return ResourceManager.GetString("frmCollaterals_btnCollReleaseCancel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter takes no arguments, so no quantity or security can be inserted into the
        /// caption here. A caption that needs data would need a format placeholder in the resource
        /// and a string.Format call by the caller.
        /// </summary>
        internal static string frmCollaterals_btnCollReleaseSubmit {
            get {
                return ResourceManager.GetString("frmCollaterals_btnCollReleaseSubmit", resourceCulture);
            }
        }
        
        /// <summary>
        /// "Withdrawl" is spelled this way in the key itself. Correcting it here alone would make
        /// the lookup return null unless every resource file is renamed too.
        /// </summary>
        internal static string frmCollaterals_btnCollWithdrawl {
            get {
                return ResourceManager.GetString("frmCollaterals_btnCollWithdrawl", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Cancel and Submit variants for withdrawal and release are separate entries, so each
        /// button caption can be translated on its own.
        /// </summary>
        internal static string frmCollaterals_btnCollWithdrawlCancel {
            get {
                return ResourceManager.GetString("frmCollaterals_btnCollWithdrawlCancel", resourceCulture);
            }
        }
        
        internal static string frmCollaterals_btnCollWithdrawlSubmit {
            get {
                return ResourceManager.GetString("frmCollaterals_btnCollWithdrawlSubmit", resourceCulture);
            }
        }
        
        /// <summary>
        /// CollAvailableQuantity and HoldQuantityAvailable put the word Available in different
        /// positions. Each key must be copied exactly, because a lookup with the words reordered
        /// finds no entry.
        /// </summary>
        internal static string frmCollaterals_CollAvailableQuantity {
            get {
                return ResourceManager.GetString("frmCollaterals_CollAvailableQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        /// CollLimit is a header key, while lblTotalCollLimit and lblAvailCollLimit are label keys.
        /// The three share the CollLimit wording in their names but are separate entries.
        /// </summary>
        internal static string frmCollaterals_CollLimit {
            get {
                return ResourceManager.GetString("frmCollaterals_CollLimit", resourceCulture);
            }
        }
        
        internal static string frmCollaterals_CollPercentage {
            get {
                return ResourceManager.GetString("frmCollaterals_CollPercentage", resourceCulture);
            }
        }
        
        /// <summary>
        /// CollQuantity and lblCollQuantity are different keys. Changing the wording of one does
        /// not change the other.
        /// </summary>
        internal static string frmCollaterals_CollQuantity {
            get {
                return ResourceManager.GetString("frmCollaterals_CollQuantity", resourceCulture);
            }
        }
        
        internal static string frmCollaterals_CollSellQuantity {
            get {
                return ResourceManager.GetString("frmCollaterals_CollSellQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        /// DPAccountNo, DPID and DPName keep the DP prefix in upper case. The retail basket form's
        /// lblDpDetails and lblDpName use mixed case and are unrelated keys.
        /// </summary>
        internal static string frmCollaterals_DPAccountNo {
            get {
                return ResourceManager.GetString("frmCollaterals_DPAccountNo", resourceCulture);
            }
        }
        
        internal static string frmCollaterals_DPID {
            get {
                return ResourceManager.GetString("frmCollaterals_DPID", resourceCulture);
            }
        }
        
        internal static string frmCollaterals_DPName {
            get {
                return ResourceManager.GetString("frmCollaterals_DPName", resourceCulture);
            }
        }
        
        internal static string frmCollaterals_FreeQuantity {
            get {
                return ResourceManager.GetString("frmCollaterals_FreeQuantity", resourceCulture);
            }
        }
        
        internal static string frmCollaterals_HoldQuantityAvailable {
            get {
                return ResourceManager.GetString("frmCollaterals_HoldQuantityAvailable", resourceCulture);
            }
        }
        
        internal static string frmCollaterals_ISIN {
            get {
                return ResourceManager.GetString("frmCollaterals_ISIN", resourceCulture);
            }
        }
        
        /// <summary>
        /// lblAvailCollLimit and lblTotalCollLimit are separate keys in the frmCollaterals group. A
        /// translation that shortens one should still keep the two distinguishable.
        /// </summary>
        internal static string frmCollaterals_lblAvailCollLimit {
            get {
                return ResourceManager.GetString("frmCollaterals_lblAvailCollLimit", resourceCulture);
            }
        }
        
        /// <summary>
        /// lblClientId exists under frmCollaterals, frmCreateBasket and frmCreateRetailBasket as
        /// three independent keys. A wording change has to be made in all three entries to stay
        /// consistent across forms.
        /// </summary>
        internal static string frmCollaterals_lblClientId {
            get {
                return ResourceManager.GetString("frmCollaterals_lblClientId", resourceCulture);
            }
        }
        
        internal static string frmCollaterals_lblCollQuantity {
            get {
                return ResourceManager.GetString("frmCollaterals_lblCollQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same key spelling as the withdrawal buttons. The label and the button keys have to be
        /// renamed together, or not at all.
        /// </summary>
        internal static string frmCollaterals_lblCollWithdrawlQuantity {
            get {
                return ResourceManager.GetString("frmCollaterals_lblCollWithdrawlQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        /// The withdrawal security-id label is separate from lblSecurityId and from the SecurityID
        /// header, whose key writes ID in upper case. Each spelling has to be matched exactly.
        /// </summary>
        internal static string frmCollaterals_lblCollWithdrawlSecurityId {
            get {
                return ResourceManager.GetString("frmCollaterals_lblCollWithdrawlSecurityId", resourceCulture);
            }
        }
        
        internal static string frmCollaterals_lblSecurityId {
            get {
                return ResourceManager.GetString("frmCollaterals_lblSecurityId", resourceCulture);
            }
        }
        
        internal static string frmCollaterals_lblStrategy {
            get {
                return ResourceManager.GetString("frmCollaterals_lblStrategy", resourceCulture);
            }
        }
        
        internal static string frmCollaterals_lblTotalCollLimit {
            get {
                return ResourceManager.GetString("frmCollaterals_lblTotalCollLimit", resourceCulture);
            }
        }
        
        /// <summary>
        /// QuantityToRelease and ReleasableQuantity are separate keys with similar words. Swapping
        /// their resource values would label each with the other's text, and no lookup would fail
        /// to reveal the swap.
        /// </summary>
        internal static string frmCollaterals_QuantityToRelease {
            get {
                return ResourceManager.GetString("frmCollaterals_QuantityToRelease", resourceCulture);
            }
        }
        
        internal static string frmCollaterals_ReleasableQuantity {
            get {
                return ResourceManager.GetString("frmCollaterals_ReleasableQuantity", resourceCulture);
            }
        }
        
        internal static string frmCollaterals_SecurityID {
            get {
                return ResourceManager.GetString("frmCollaterals_SecurityID", resourceCulture);
            }
        }
        
        /// <summary>
        /// Selection has no control prefix. In this group that form is used for the column-style
        /// keys, not for lbl or btn captions.
        /// </summary>
        internal static string frmCollaterals_Selection {
            get {
                return ResourceManager.GetString("frmCollaterals_Selection", resourceCulture);
            }
        }
        
        internal static string frmCollaterals_TotalHoldQuantity {
            get {
                return ResourceManager.GetString("frmCollaterals_TotalHoldQuantity", resourceCulture);
            }
        }
        
        internal static string frmCollaterals_WithdrawableQuantity {
            get {
                return ResourceManager.GetString("frmCollaterals_WithdrawableQuantity", resourceCulture);
            }
        }
        
        internal static string frmCollaterals_WithheldLimit {
            get {
                return ResourceManager.GetString("frmCollaterals_WithheldLimit", resourceCulture);
            }
        }
        
        internal static string frmCollaterals_WithheldSoldQty {
            get {
                return ResourceManager.GetString("frmCollaterals_WithheldSoldQty", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title key for the consolidated market-depth form. The keys below follow its lbl and
        /// column naming.
        /// </summary>
        internal static string frmConsolMBP {
            get {
                return ResourceManager.GetString("frmConsolMBP", resourceCulture);
            }
        }
        
        /// <summary>
        /// btnRefresh is only the caption. The getter has no link to any action, so rewording it
        /// cannot change what the button does.
        /// </summary>
        internal static string frmConsolMBP_btnRefresh {
            get {
                return ResourceManager.GetString("frmConsolMBP_btnRefresh", resourceCulture);
            }
        }
        
        /// <summary>
        /// BuyPrice, BuyQty, SellPrice and SellQty are four independent keys. The buy pair and the
        /// sell pair should be translated with matching structure so that the two sides read alike.
        /// </summary>
        internal static string frmConsolMBP_BuyPrice {
            get {
                return ResourceManager.GetString("frmConsolMBP_BuyPrice", resourceCulture);
            }
        }
        
        internal static string frmConsolMBP_BuyQty {
            get {
                return ResourceManager.GetString("frmConsolMBP_BuyQty", resourceCulture);
            }
        }
        
        internal static string frmConsolMBP_Exchange {
            get {
                return ResourceManager.GetString("frmConsolMBP_Exchange", resourceCulture);
            }
        }
        
        /// <summary>
        /// ATP is kept as written. Captions like this one are stored whole in the resource, so a
        /// language can replace the abbreviation with longer text without any code change.
        /// </summary>
        internal static string frmConsolMBP_lblATP {
            get {
                return ResourceManager.GetString("frmConsolMBP_lblATP", resourceCulture);
            }
        }
        
        internal static string frmConsolMBP_lblCkt {
            get {
                return ResourceManager.GetString("frmConsolMBP_lblCkt", resourceCulture);
            }
        }
        
        internal static string frmConsolMBP_lblClose {
            get {
                return ResourceManager.GetString("frmConsolMBP_lblClose", resourceCulture);
            }
        }
        
        /// <summary>
        /// lblCumBuyQty and lblCumSellQty form a buy and sell pair in the same way as the price and
        /// quantity columns. Each language should word them in parallel.
        /// </summary>
        internal static string frmConsolMBP_lblCumBuyQty {
            get {
                return ResourceManager.GetString("frmConsolMBP_lblCumBuyQty", resourceCulture);
            }
        }
        
        internal static string frmConsolMBP_lblCumSellQty {
            get {
                return ResourceManager.GetString("frmConsolMBP_lblCumSellQty", resourceCulture);
            }
        }
        
        internal static string frmConsolMBP_lblHigh {
            get {
                return ResourceManager.GetString("frmConsolMBP_lblHigh", resourceCulture);
            }
        }
        
        internal static string frmConsolMBP_lblLow {
            get {
                return ResourceManager.GetString("frmConsolMBP_lblLow", resourceCulture);
            }
        }
        
        /// <summary>
        /// BSE and NSE each have their own last-traded-price label key. A translation must keep the
        /// two distinct so that the two exchanges' prices cannot be confused.
        /// </summary>
        internal static string frmConsolMBP_lblLtpBSE {
            get {
                return ResourceManager.GetString("frmConsolMBP_lblLtpBSE", resourceCulture);
            }
        }
        
        internal static string frmConsolMBP_lblLtpNSE {
            get {
                return ResourceManager.GetString("frmConsolMBP_lblLtpNSE", resourceCulture);
            }
        }
        
        /// <summary>
        /// lblLtq differs from lblLtpBSE and lblLtpNSE by a single letter. A slip between these
        /// literals still compiles and returns the wrong caption, so check the literal when editing
        /// nearby getters.
        /// </summary>
        internal static string frmConsolMBP_lblLtq {
            get {
                return ResourceManager.GetString("frmConsolMBP_lblLtq", resourceCulture);
            }
        }
        
        internal static string frmConsolMBP_lblMktType {
            get {
                return ResourceManager.GetString("frmConsolMBP_lblMktType", resourceCulture);
            }
        }
        
        internal static string frmConsolMBP_lblOpen {
            get {
                return ResourceManager.GetString("frmConsolMBP_lblOpen", resourceCulture);
            }
        }
        
        /// <summary>
        /// lblPchange keeps its lower-case c. Lookups are case-sensitive by default, so a resource
        /// entry spelled lblPChange would not be found.
        /// </summary>
        internal static string frmConsolMBP_lblPchange {
            get {
                return ResourceManager.GetString("frmConsolMBP_lblPchange", resourceCulture);
            }
        }
        
        internal static string frmConsolMBP_lblSymbol {
            get {
                return ResourceManager.GetString("frmConsolMBP_lblSymbol", resourceCulture);
            }
        }
        
        internal static string frmConsolMBP_lblTotalQty {
            get {
                return ResourceManager.GetString("frmConsolMBP_lblTotalQty", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is "lbVolume", not "lblVolume". It has to stay as written to match the resource
        /// entry.
        /// </summary>
        internal static string frmConsolMBP_lbVolume {
            get {
                return ResourceManager.GetString("frmConsolMBP_lbVolume", resourceCulture);
            }
        }
        
        internal static string frmConsolMBP_SellPrice {
            get {
                return ResourceManager.GetString("frmConsolMBP_SellPrice", resourceCulture);
            }
        }
        
        internal static string frmConsolMBP_SellQty {
            get {
                return ResourceManager.GetString("frmConsolMBP_SellQty", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title key for the cost-of-carry form. The CoC, ContractLTP and UnderlyingLTP keys below
        /// are its column headers.
        /// </summary>
        internal static string frmCostOfCarry {
            get {
                return ResourceManager.GetString("frmCostOfCarry", resourceCulture);
            }
        }
        
        /// <summary>
        /// CoC is returned as stored and is not combined with the other column captions. Each
        /// header must be complete in its own resource entry.
        /// </summary>
        internal static string frmCostOfCarry_CoC {
            get {
                return ResourceManager.GetString("frmCostOfCarry_CoC", resourceCulture);
            }
        }
        
        internal static string frmCostOfCarry_ContractLTP {
            get {
                return ResourceManager.GetString("frmCostOfCarry_ContractLTP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Item is static like the others. It can be read before any form instance exists, for
        /// example while column definitions are being built.
        /// </summary>
        internal static string frmCostOfCarry_Item {
            get {
                return ResourceManager.GetString("frmCostOfCarry_Item", resourceCulture);
            }
        }
        
        internal static string frmCostOfCarry_UnderlyingLTP {
            get {
                return ResourceManager.GetString("frmCostOfCarry_UnderlyingLTP", resourceCulture);
            }
        }
        
        /// <summary>
        /// The cover-open-positions keys start straight at columns. This group has no title key.
        /// </summary>
        internal static string frmCoverOpenPositions_ATP {
            get {
                return ResourceManager.GetString("frmCoverOpenPositions_ATP", resourceCulture);
            }
        }
        
        /// <summary>
        /// When resourceCulture is set to a specific culture, that culture is used for this getter
        /// and every other one in the file, whatever the thread's UI culture is.
        /// </summary>
        internal static string frmCoverOpenPositions_BasketOrderNo {
            get {
                return ResourceManager.GetString("frmCoverOpenPositions_BasketOrderNo", resourceCulture);
            }
        }
        
        internal static string frmCoverOpenPositions_BookProfitLoss {
            get {
                return ResourceManager.GetString("frmCoverOpenPositions_BookProfitLoss", resourceCulture);
            }
        }
        
        /// <summary>
        /// This Contract header is a separate key from frmCostOfCarry_ContractLTP. The two never
        /// share a translation by accident.
        /// </summary>
        internal static string frmCoverOpenPositions_Contract {
            get {
                return ResourceManager.GetString("frmCoverOpenPositions_Contract", resourceCulture);
            }
        }
        
        internal static string frmCoverOpenPositions_Side {
            get {
                return ResourceManager.GetString("frmCoverOpenPositions_Side", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here to TrlPrcLowerBPPrc the entries are validation messages, not captions. The
        /// wording of each must state the same comparison direction as its key (Higher or Lower,
        /// and which price). Otherwise the user is told the opposite of the rule that failed.
        /// </summary>
        internal static string frmCoverOrders_BPPrcNotBlank {
            get {
                return ResourceManager.GetString("frmCoverOrders_BPPrcNotBlank", resourceCulture);
            }
        }
        
        /// <summary>
        /// ClientIdInvalid and ClientIdNotBlank are separate messages. An empty client id and a
        /// malformed one can each be reported in their own words. Which message is shown is decided
        /// by the caller, not here.
        /// </summary>
        internal static string frmCoverOrders_ClientIdInvalid {
            get {
                return ResourceManager.GetString("frmCoverOrders_ClientIdInvalid", resourceCulture);
            }
        }
        
        internal static string frmCoverOrders_ClientIdNotBlank {
            get {
                return ResourceManager.GetString("frmCoverOrders_ClientIdNotBlank", resourceCulture);
            }
        }
        
        /// <summary>
        /// NotBlank texts are returned raw. If a translation adds a placeholder such as {0}, it
        /// appears literally unless the caller passes the text through string.Format.
        /// </summary>
        internal static string frmCoverOrders_ProductNotBlank {
            get {
                return ResourceManager.GetString("frmCoverOrders_ProductNotBlank", resourceCulture);
            }
        }
        
        internal static string frmCoverOrders_RefPrcNotBlank {
            get {
                return ResourceManager.GetString("frmCoverOrders_RefPrcNotBlank", resourceCulture);
            }
        }
        
        /// <summary>
        /// TrgPrcBlank has no Not, unlike RefPrcNotBlank and BPPrcNotBlank. The key has to be used
        /// as spelled, and a search for TrgPrcNotBlank will not find it.
        /// </summary>
        internal static string frmCoverOrders_TrgPrcBlank {
            get {
                return ResourceManager.GetString("frmCoverOrders_TrgPrcBlank", resourceCulture);
            }
        }
        
        /// <summary>
        /// Higher and Lower messages for buy, sell and trail-at prices come in pairs. When adding a
        /// check for another price, add both directions so that each failure has its own message.
        /// </summary>
        internal static string frmCoverOrders_TrgPrcHigherBuyPrc {
            get {
                return ResourceManager.GetString("frmCoverOrders_TrgPrcHigherBuyPrc", resourceCulture);
            }
        }
        
        internal static string frmCoverOrders_TrgPrcHigherSellPrc {
            get {
                return ResourceManager.GetString("frmCoverOrders_TrgPrcHigherSellPrc", resourceCulture);
            }
        }
        
        internal static string frmCoverOrders_TrgPrcHigherTrlAtPrc {
            get {
                return ResourceManager.GetString("frmCoverOrders_TrgPrcHigherTrlAtPrc", resourceCulture);
            }
        }
        
        /// <summary>
        /// TrgPrcInvalid is the general trigger-price message. It is separate from the directional
        /// Higher and Lower messages around it.
        /// </summary>
        internal static string frmCoverOrders_TrgPrcInvalid {
            get {
                return ResourceManager.GetString("frmCoverOrders_TrgPrcInvalid", resourceCulture);
            }
        }
        
        internal static string frmCoverOrders_TrgPrcLowerBuyPrc {
            get {
                return ResourceManager.GetString("frmCoverOrders_TrgPrcLowerBuyPrc", resourceCulture);
            }
        }
        
        internal static string frmCoverOrders_TrgPrcLowerSellPrc {
            get {
                return ResourceManager.GetString("frmCoverOrders_TrgPrcLowerSellPrc", resourceCulture);
            }
        }
        
        internal static string frmCoverOrders_TrgPrcLowerTrlAtPrc {
            get {
                return ResourceManager.GetString("frmCoverOrders_TrgPrcLowerTrlAtPrc", resourceCulture);
            }
        }
        
        /// <summary>
        /// The NotZero and NotBlank messages are separate keys from the Invalid and range messages.
        /// An empty, a zero and an out-of-range entry can each report their own text.
        /// </summary>
        internal static string frmCoverOrders_TrgPrcNotZero {
            get {
                return ResourceManager.GetString("frmCoverOrders_TrgPrcNotZero", resourceCulture);
            }
        }
        
        /// <summary>
        /// By its key, this message compares the trail amount with the trail-at price. Its text
        /// must describe that same comparison and not one against the trigger price.
        /// </summary>
        internal static string frmCoverOrders_TrlAmtLowerTrlAtPrc {
            get {
                return ResourceManager.GetString("frmCoverOrders_TrlAmtLowerTrlAtPrc", resourceCulture);
            }
        }
        
        /// <summary>
        /// This message and TrlAmtLowerTrlAtPrc cover two different failures of the trail amount:
        /// zero, and below the trail-at price.
        /// </summary>
        internal static string frmCoverOrders_TrlAmtNotZero {
            get {
                return ResourceManager.GetString("frmCoverOrders_TrlAmtNotZero", resourceCulture);
            }
        }
        
        /// <summary>
        /// TrlPrcHigherBPPrc and TrlPrcLowerBPPrc form a Higher and Lower pair against BPPrc.
        /// Swapping their resource texts would still compile and run, but each check would report
        /// the reverse condition.
        /// </summary>
        internal static string frmCoverOrders_TrlPrcHigherBPPrc {
            get {
                return ResourceManager.GetString("frmCoverOrders_TrlPrcHigherBPPrc", resourceCulture);
            }
        }
        
        internal static string frmCoverOrders_TrlPrcLowerBPPrc {
            get {
                return ResourceManager.GetString("frmCoverOrders_TrlPrcLowerBPPrc", resourceCulture);
            }
        }
        
        /// <summary>
        /// The standard basket form has both column keys (BasketId, BasketName) and label keys
        /// (lblBasketId, lblBasketName) for the same fields. A translation change may need to touch
        /// both to stay consistent.
        /// </summary>
        internal static string frmCreateBasket_BasketDesc {
            get {
                return ResourceManager.GetString("frmCreateBasket_BasketDesc", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_BasketId {
            get {
                return ResourceManager.GetString("frmCreateBasket_BasketId", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_BasketName {
            get {
                return ResourceManager.GetString("frmCreateBasket_BasketName", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each standard basket button caption is its own entry, with no shared default between
        /// them. A language file missing one shows that button in the neutral text while the others
        /// stay translated.
        /// </summary>
        internal static string frmCreateBasket_btnAdd {
            get {
                return ResourceManager.GetString("frmCreateBasket_btnAdd", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_btnBasketList {
            get {
                return ResourceManager.GetString("frmCreateBasket_btnBasketList", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_btnDelete {
            get {
                return ResourceManager.GetString("frmCreateBasket_btnDelete", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_btnModify {
            get {
                return ResourceManager.GetString("frmCreateBasket_btnModify", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_btnReset {
            get {
                return ResourceManager.GetString("frmCreateBasket_btnReset", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_btnSave {
            get {
                return ResourceManager.GetString("frmCreateBasket_btnSave", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_btnUpload {
            get {
                return ResourceManager.GetString("frmCreateBasket_btnUpload", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_BuySell {
            get {
                return ResourceManager.GetString("frmCreateBasket_BuySell", resourceCulture);
            }
        }
        
        /// <summary>
        /// ckb marks check-box captions, and ckbClientSpecific is the only key in this file that
        /// uses it. New check-box keys should follow the same prefix so they sort beside this one.
        /// </summary>
        internal static string frmCreateBasket_ckbClientSpecific {
            get {
                return ResourceManager.GetString("frmCreateBasket_ckbClientSpecific", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_Exch {
            get {
                return ResourceManager.GetString("frmCreateBasket_Exch", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_ExpDate {
            get {
                return ResourceManager.GetString("frmCreateBasket_ExpDate", resourceCulture);
            }
        }
        
        /// <summary>
        /// The grp prefix marks group-box captions. grpBasketType and grpSegment frame radio
        /// buttons listed further down (rdoPrivate, rdoEquity, rdoDerivative).
        /// </summary>
        internal static string frmCreateBasket_grpBasketType {
            get {
                return ResourceManager.GetString("frmCreateBasket_grpBasketType", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_grpSegment {
            get {
                return ResourceManager.GetString("frmCreateBasket_grpSegment", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_Instrument {
            get {
                return ResourceManager.GetString("frmCreateBasket_Instrument", resourceCulture);
            }
        }
        
        /// <summary>
        /// lblBasketId is the label key and BasketId is the column key. Their lookups are
        /// independent, so a missing label translation does not affect the column.
        /// </summary>
        internal static string frmCreateBasket_lblBasketId {
            get {
                return ResourceManager.GetString("frmCreateBasket_lblBasketId", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_lblBasketName {
            get {
                return ResourceManager.GetString("frmCreateBasket_lblBasketName", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_lblBuySell {
            get {
                return ResourceManager.GetString("frmCreateBasket_lblBuySell", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_lblClientId {
            get {
                return ResourceManager.GetString("frmCreateBasket_lblClientId", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_lblDescription {
            get {
                return ResourceManager.GetString("frmCreateBasket_lblDescription", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_lblExchange {
            get {
                return ResourceManager.GetString("frmCreateBasket_lblExchange", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_lblExpDate {
            get {
                return ResourceManager.GetString("frmCreateBasket_lblExpDate", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_lblInstrument {
            get {
                return ResourceManager.GetString("frmCreateBasket_lblInstrument", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_lblOptType {
            get {
                return ResourceManager.GetString("frmCreateBasket_lblOptType", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_lblPriceType {
            get {
                return ResourceManager.GetString("frmCreateBasket_lblPriceType", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_lblQuantity {
            get {
                return ResourceManager.GetString("frmCreateBasket_lblQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        /// This label appears alongside the Quantity and Value options (rdoQuantity, rdoValue). Its
        /// text should read correctly whichever of the two options is chosen.
        /// </summary>
        internal static string frmCreateBasket_lblRemainingPercentage {
            get {
                return ResourceManager.GetString("frmCreateBasket_lblRemainingPercentage", resourceCulture);
            }
        }
        
        /// <summary>
        /// lblStrikePrice and StrPrice are a label key and a column key with different spellings.
        /// Editing one entry does not reach the other.
        /// </summary>
        internal static string frmCreateBasket_lblStrikePrice {
            get {
                return ResourceManager.GetString("frmCreateBasket_lblStrikePrice", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_lblSymbol {
            get {
                return ResourceManager.GetString("frmCreateBasket_lblSymbol", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_lblUserPrice {
            get {
                return ResourceManager.GetString("frmCreateBasket_lblUserPrice", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_Option {
            get {
                return ResourceManager.GetString("frmCreateBasket_Option", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_Origin {
            get {
                return ResourceManager.GetString("frmCreateBasket_Origin", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_Price {
            get {
                return ResourceManager.GetString("frmCreateBasket_Price", resourceCulture);
            }
        }
        
        /// <summary>
        /// Quantity and rdoQuantity are separate entries. The radio caption and the column header
        /// can be worded differently without affecting each other.
        /// </summary>
        internal static string frmCreateBasket_Quantity {
            get {
                return ResourceManager.GetString("frmCreateBasket_Quantity", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_rdoDerivative {
            get {
                return ResourceManager.GetString("frmCreateBasket_rdoDerivative", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_rdoEquity {
            get {
                return ResourceManager.GetString("frmCreateBasket_rdoEquity", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_rdoPrivate {
            get {
                return ResourceManager.GetString("frmCreateBasket_rdoPrivate", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_rdoQuantity {
            get {
                return ResourceManager.GetString("frmCreateBasket_rdoQuantity", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_rdoValue {
            get {
                return ResourceManager.GetString("frmCreateBasket_rdoValue", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_SecurityId {
            get {
                return ResourceManager.GetString("frmCreateBasket_SecurityId", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_StrPrice {
            get {
                return ResourceManager.GetString("frmCreateBasket_StrPrice", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_Symbol {
            get {
                return ResourceManager.GetString("frmCreateBasket_Symbol", resourceCulture);
            }
        }
        
        internal static string frmCreateBasket_Value {
            get {
                return ResourceManager.GetString("frmCreateBasket_Value", resourceCulture);
            }
        }
        
        /// <summary>
        /// The retail basket form has its own copies of the Add, Save, Delete and other button
        /// keys. Changing the standard basket texts does not change these.
        /// </summary>
        internal static string frmCreateRetailBasket_btnAdd {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_btnAdd", resourceCulture);
            }
        }
        
        /// <summary>
        /// The retail form's btnBasketList is read from its own key. It can differ from the
        /// standard form's caption even though the property names end the same way.
        /// </summary>
        internal static string frmCreateRetailBasket_btnBasketList {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_btnBasketList", resourceCulture);
            }
        }
        
        /// <summary>
        /// btnDelBasket and btnDelete are separate keys. Their captions should keep the two delete
        /// actions distinguishable.
        /// </summary>
        internal static string frmCreateRetailBasket_btnDelBasket {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_btnDelBasket", resourceCulture);
            }
        }
        
        internal static string frmCreateRetailBasket_btnDelete {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_btnDelete", resourceCulture);
            }
        }
        
        /// <summary>
        /// btnHold has no counterpart among the standard basket form's button keys. It exists only
        /// under the retail form's prefix.
        /// </summary>
        internal static string frmCreateRetailBasket_btnHold {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_btnHold", resourceCulture);
            }
        }
        
        internal static string frmCreateRetailBasket_btnModify {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_btnModify", resourceCulture);
            }
        }
        
        internal static string frmCreateRetailBasket_btnReset {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_btnReset", resourceCulture);
            }
        }
        
        internal static string frmCreateRetailBasket_btnSave {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_btnSave", resourceCulture);
            }
        }
        
        internal static string frmCreateRetailBasket_btnUpload {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_btnUpload", resourceCulture);
            }
        }
        
        /// <summary>
        /// DeleteSec has no control prefix, unlike the neighbouring keys. It must stay spelled as
        /// written.
        /// </summary>
        internal static string frmCreateRetailBasket_DeleteSec {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_DeleteSec", resourceCulture);
            }
        }
        
        /// <summary>
        /// grpExpDate is a group-box caption. The standard form's lblExpDate and ExpDate are a
        /// label and a column, and all three are independent keys.
        /// </summary>
        internal static string frmCreateRetailBasket_grpExpDate {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_grpExpDate", resourceCulture);
            }
        }
        
        internal static string frmCreateRetailBasket_grpSegment {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_grpSegment", resourceCulture);
            }
        }
        
        /// <summary>
        /// lblBankDetails and lblBankName, like lblDpDetails and lblDpName, pair a Details caption
        /// with a Name caption. Each pair should be translated together.
        /// </summary>
        internal static string frmCreateRetailBasket_lblBankDetails {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_lblBankDetails", resourceCulture);
            }
        }
        
        internal static string frmCreateRetailBasket_lblBankName {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_lblBankName", resourceCulture);
            }
        }
        
        internal static string frmCreateRetailBasket_lblBasketId {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_lblBasketId", resourceCulture);
            }
        }
        
        internal static string frmCreateRetailBasket_lblBasketName {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_lblBasketName", resourceCulture);
            }
        }
        
        internal static string frmCreateRetailBasket_lblBookType {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_lblBookType", resourceCulture);
            }
        }
        
        internal static string frmCreateRetailBasket_lblBuySell {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_lblBuySell", resourceCulture);
            }
        }
        
        internal static string frmCreateRetailBasket_lblClientId {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_lblClientId", resourceCulture);
            }
        }
        
        internal static string frmCreateRetailBasket_lblCustId {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_lblCustId", resourceCulture);
            }
        }
        
        /// <summary>
        /// lblDiscQty exists only under the retail form's prefix. Showing the same caption on the
        /// standard basket form would take a new property and a new resource entry.
        /// </summary>
        internal static string frmCreateRetailBasket_lblDiscQty {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_lblDiscQty", resourceCulture);
            }
        }
        
        internal static string frmCreateRetailBasket_lblDpDetails {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_lblDpDetails", resourceCulture);
            }
        }
        
        internal static string frmCreateRetailBasket_lblDpName {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_lblDpName", resourceCulture);
            }
        }
        
        internal static string frmCreateRetailBasket_lblExchange {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_lblExchange", resourceCulture);
            }
        }
        
        /// <summary>
        /// The retail basket form has three client-identity labels: ClientId, CustId and ExchCliId.
        /// Each is its own entry, so the translations must keep them distinct.
        /// </summary>
        internal static string frmCreateRetailBasket_lblExchCliId {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_lblExchCliId", resourceCulture);
            }
        }
        
        internal static string frmCreateRetailBasket_lblInstrument {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_lblInstrument", resourceCulture);
            }
        }
        
        internal static string frmCreateRetailBasket_lblOptType {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_lblOptType", resourceCulture);
            }
        }
        
        internal static string frmCreateRetailBasket_lblPrice {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_lblPrice", resourceCulture);
            }
        }
        
        /// <summary>
        /// lblProCli is kept as written. The property returns whatever text the resource holds, so
        /// each language decides how the caption reads.
        /// </summary>
        internal static string frmCreateRetailBasket_lblProCli {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_lblProCli", resourceCulture);
            }
        }
        
        internal static string frmCreateRetailBasket_lblProduct {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_lblProduct", resourceCulture);
            }
        }
        
        internal static string frmCreateRetailBasket_lblQuantity {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_lblQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        /// If a satellite file lacks lblSettlementType, only that label falls back to the neutral
        /// value. The rest of the form's labels stay translated.
        /// </summary>
        internal static string frmCreateRetailBasket_lblSettlementType {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_lblSettlementType", resourceCulture);
            }
        }
        
        internal static string frmCreateRetailBasket_lblStrikePrice {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_lblStrikePrice", resourceCulture);
            }
        }
        
        internal static string frmCreateRetailBasket_lblSymbol {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_lblSymbol", resourceCulture);
            }
        }
        
        /// <summary>
        /// lblTriggerPrice is a caption and is unrelated to the frmCoverOrders TrgPrc messages.
        /// Editing one set does not affect the other.
        /// </summary>
        internal static string frmCreateRetailBasket_lblTriggerPrice {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_lblTriggerPrice", resourceCulture);
            }
        }
        
        /// <summary>
        /// The retail form's segment radio captions are independent entries from the standard
        /// form's rdoDerivative and rdoEquity. Both pairs need to be translated.
        /// </summary>
        internal static string frmCreateRetailBasket_rdoDerivative {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_rdoDerivative", resourceCulture);
            }
        }
        
        internal static string frmCreateRetailBasket_rdoEquity {
            get {
                return ResourceManager.GetString("frmCreateRetailBasket_rdoEquity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string String1 {
            // String1 to String4 do not follow the form-prefix pattern, so nothing in their keys
            // ties them to a form. Searching for the property names is how to find where they are
            // read.
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string String2 {
            // String2 is a plain lookup like String1. Its property name equals its key, and a
            // missing entry returns null.
            get {
                return ResourceManager.GetString("String2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string String3 {
            // String3 follows the same rule: the literal must match the resource entry name,
            // including case, for the lookup to return text.
            get {
                return ResourceManager.GetString("String3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string String4 {
            // New getters added after String4 belong inside the class braces, so that they use the
            // same ResourceManager and resourceCulture members as the rest.
            get {
                return ResourceManager.GetString("String4", resourceCulture);
            }
        }
    }
}

/*
 * Translates document type codes, kept as numeric strings, to English names and back, with a
 * separate numbering for each family of software editions named by EditionName. GetBillTypeCM and
 * GetBillType turn one code into a name, GetBillTypeid turns a name into a code, and
 * GetBillTypeName rewrites the names in every row of a DataTable from that row's BillTypeID. Every
 * method is static and keeps no state. A call picks an edition section in a string switch and then
 * walks an if-else chain of exact comparisons, so the methods can be called in any order. A value
 * round-trips only where the name-to-code and code-to-name chains of the same edition family
 * agree, which the comments below trace pair by pair.
 */
using System;
using System.Linq;
using System.Data;

namespace DBUtility
{
    /// <summary>
    /// Maps document type codes to English names and back, separately for each software edition.
    /// Each edition family numbers its documents differently, so the same code can mean different
    /// things depending on EditionName. For example, in GetBillType "93" is QtsrBill for ERP editions
    /// but OtherCollectionBill for CM editions. Every lookup is an exact, case-sensitive string comparison,
    /// so "034", " 34" or "sale" match nothing. Unknown editions or codes never throw: the string
    /// methods return "" and the table method leaves the row's name as it was.
    /// </summary>
    public class Billtype
    {
        /// <summary>
        /// Code-to-name lookup for the CMBV and CMNET editions only. Any other edition, including
        /// null, matches no case and yields "". BillTypeName matters only for code 36, and only by
        /// exact equality with the literal in that branch; with any other text, code 36 also yields
        /// "". A null BillType is unequal to every literal, so it yields "" too.
        /// </summary>
        public static string GetBillTypeCM(string EditionName, string BillType, string BillTypeName)
        {
            // An empty string is the "not recognised" result; callers can detect a miss only by
            // testing for it.
            string billTypeName = "";
            // A string switch compares with ordinary string equality, which is ordinal, so
            // "cmbv148" or a trailing space selects no label. There is no default section, so
            // control then reaches the return with the initial value.
            switch (EditionName)
            {
                // These eleven stacked labels share one body, which C# permits because only the
                // last label carries statements. The CM section of GetBillType lists the same
                // eleven editions. An edition added here must also be added there, and to the CM
                // lists of GetBillTypeid and GetBillTypeName, before those methods recognise it.
                case "CMBV145":
                case "CMBV148":
                case "CMBV151":
                case "CMBV155":
                case "CMBV158":
                case "CMBV160":
                case "CMBV165":
                case "CMBV170":
                case "CMBV145J":
                case "CMNET148":
                case "CMNET151":
                    // CM numbering: orders are 150/151, other in/out are 100/101, and 93 is
                    // OtherCollectionBill rather than the QtsrBill used by other families in
                    // GetBillType.
                    if (BillType == "11")
                    {
                        // 11 and Sale pair up the same way in every edition section of all four
                        // methods, so this name round-trips through GetBillTypeid and
                        // GetBillTypeName for any edition they list.
                        billTypeName = "Sale";
                    }
                    else if (BillType == "150")
                    {
                        // Trace: ("CMBV160", "150", anything) fails the "11" test and stops here
                        // with BuyOrder. The same name is 301 in GetBillType's ERP, Food and QP
                        // section and 7 in its HH and FZ sections, so a code has meaning only
                        // together with its edition.
                        billTypeName = "BuyOrder";
                    }
                    else if (BillType == "151")
                    {
                        // GetBillTypeid gives 151 for SaleOrder under every CM edition, and
                        // GetBillTypeName's CM block reads 151 as SaleOrder, so this pair
                        // round-trips through all three methods.
                        billTypeName = "SaleOrder";
                    }
                    else if (BillType == "34")
                    {
                        // 34 for Buy, like 6 for BuyBack and 45 for SaleBack below, is the same in
                        // every edition section of all four methods.
                        billTypeName = "Buy";
                    }
                    else if (BillType == "6")
                    {
                        billTypeName = "BuyBack";
                    }
                    else if (BillType == "45")
                    {
                        billTypeName = "SaleBack";
                    }
                    else if (BillType == "142")
                    {
                        // 142 is the SaleBackChange code shared by this CM numbering and the HH
                        // numbering. GetBillTypeid also gives 142 for SaleBackChange under CM and
                        // HH editions.
                        billTypeName = "SaleBackChange";
                    }
                    else if (BillType == "17")
                    {
                        // The two move documents stay distinct in this method: 17 is SameMove and
                        // 21, in the next branch, is DistinctMove.
                        billTypeName = "SameMove";
                    }
                    else if (BillType == "21")
                    {
                        billTypeName = "DistinctMove";
                    }
                    else if (BillType == "35")
                    {
                        // 35 is the cash code in the CM, HH and Food sections of GetBillTypeid;
                        // its ERP, QP and FZ sections use 158.
                        billTypeName = "CashBill";
                    }
                    else if (BillType == "100")
                    {
                        // Trace: "100" fails the ten earlier tests and lands here as OtherInBill,
                        // while "101" fails this test too and takes the next branch as
                        // OtherOutBill.
                        billTypeName = "OtherInBill";
                    }
                    else if (BillType == "101")
                    {
                        billTypeName = "OtherOutBill";
                    }
                    else if (BillType == "4")
                    {
                        billTypeName = "CollectionBill";
                    }
                    else if (BillType == "66")
                    {
                        // 66 is PayBill in every section of GetBillType, and GetBillTypeid gives
                        // 66 for PayBill in its FZ, Food, ERP, HH and CM sections.
                        billTypeName = "PayBill";
                    }
                    else if (BillType == "93")
                    {
                        // GetBillType's CM section also names 93 OtherCollectionBill, and
                        // GetBillTypeid gives 93 for OtherCollectionBill under CM editions, so the
                        // two string directions agree on this pair.
                        billTypeName = "OtherCollectionBill";
                    }
                    else if (BillType == "36" && BillTypeName == "其他付款业务")
                    {
                        // Code 36 is the only code whose name here depends on the third argument.
                        // Trace: ("CMBV148", "36", the exact literal above) returns OtherPayBill.
                        // The same call with null or any other text fails this test and returns
                        // "", because no branch of this chain gives MoneyBill.
                        billTypeName = "OtherPayBill";
                    }
                    // C# does not let control fall off the end of a switch section, so this break
                    // is required even though the section is the last one.
                    break;
            }
            // Each else-if chain stops at its first match, so at most one assignment runs per
            // call. The value returned is that name or the initial empty string.
            return billTypeName;
        }


        /// <summary>
        /// Code-to-name lookup across the ERP, Food, QP, HH, FZ and CM edition families. The
        /// edition comes first and the code second, the reverse of GetBillTypeid. An unlisted
        /// edition, or a null or unknown code, yields "". Each family's if-chain stops at the first
        /// matching code, so when a code is tested twice in one chain only the earlier name can be
        /// returned.
        /// </summary>
        public static string GetBillType(string EditionName, string BillType)
        {
            // Initialised to empty so that an unlisted edition, or a code that no test in the
            // chosen section matches, reaches the return unchanged.
            string billTypeName="";
            // Four case sections hold the edition labels. C# rejects a label repeated across
            // sections, so each edition reaches exactly one if-chain. With no default section, any
            // other edition skips them all.
            switch (EditionName)
            {
                // The ERP, Food and QP families share one numbering here: orders 301/300, cash
                // 158, other in/out 201/202, SaleBackChange 160. YufuPayBill (190) and
                // MaintainBill (178) are named only by this block.
                case "ERPA8Top90":
                // Twenty-six editions share this body: the ERPA8 and ERPV3II editions, the
                // SyraNix, SYLSV90, PELTEZA and CALVATIA80 editions, and QPTopV40. GetBillTypeid
                // and GetBillTypeName give these groups separate sections with different code
                // lists. A change to the numbering here therefore affects all twenty-six editions
                // at once.
                case "ERPV3IITop90":
                case "SyraNixV81":
                case "SyraNixV82":
                case "SyraNixV85":
                case "SyraNixV94":
                case "SYLSV90":
                case "PELTEZA":
                case "CALVATIA80":
                case "ERPA8Top91":
                case "ERPA8Top92":
                case "ERPA8Top97":
                case "ERPA8Top98":
                case "ERPA8Top981":
                case "ERPA8Top94":
                case "ERPA8Top95":
                case "ERPA8Top96":
                case "ERPV3IITop91":
                case "ERPV3IITop92":
                case "ERPV3IITop94":
                case "ERPV3IITop95":
                case "ERPV3IITop97":
                case "ERPV3IITop98":
                case "ERPV3IITop981":
                case "ERPV3IITop96":
                case "QPTopV40":
                    if (BillType == "11")
                    {
                        billTypeName = "Sale";
                    }
                    else if (BillType == "93")
                    {
                        // 93 reads as QtsrBill in this section and in the HH section. The FZ
                        // section has no 93 branch, so an FZ edition returns "" for 93, and the CM
                        // section reads it as OtherCollectionBill.
                        billTypeName = "QtsrBill";
                    }
                    else if (BillType == "301")
                    {
                        // Trace: ("QPTopV40", "301") fails the 11 and 93 tests and returns
                        // BuyOrder. GetBillTypeid("BuyOrder", "QPTopV40") gives 301 back, so the
                        // pair round-trips for that edition.
                        billTypeName = "BuyOrder";
                    }
                    else if (BillType == "300")
                    {
                        // 300 for SaleOrder also round-trips for the ERP editions: GetBillTypeid
                        // gives 300, and both ERP blocks of GetBillTypeName read 300 as SaleOrder.
                        billTypeName = "SaleOrder";
                    }
                    else if (BillType == "34")
                    {
                        billTypeName = "Buy";
                    }
                    else if (BillType == "6")
                    {
                        billTypeName = "BuyBack";
                    }
                    else if (BillType == "45")
                    {
                        billTypeName = "SaleBack";
                    }
                    else if (BillType == "160")
                    {
                        // Trace: ("ERPV3IITop95", "160") returns SaleBackChange, and
                        // GetBillTypeName's ERPV3II block reads 160 the same way.
                        billTypeName = "SaleBackChange";
                    }
                    else if (BillType == "17")
                    {
                        billTypeName = "SameMove";
                    }
                    else if (BillType == "21")
                    {
                        // 21 is DistinctMove in every section of this method, as 17 is SameMove in
                        // the branch before it.
                        billTypeName = "DistinctMove";
                    }
                    else if (BillType == "36")
                    {
                        // 36 is MoneyBill in every section of this method; among the code-to-name
                        // lookups, only GetBillTypeCM can give 36 another name.
                        billTypeName = "MoneyBill";
                    }
                    else if (BillType == "158")
                    {
                        // 158 is the cash code for the whole shared section, so every edition
                        // listed above reads 158 as CashBill here.
                        billTypeName = "CashBill";
                    }
                    else if (BillType == "201")
                    {
                        // 201 and 202 are the other in/out codes shared with the FZ section of
                        // this method and with both ERP blocks of GetBillTypeName.
                        billTypeName = "OtherInBill";
                    }
                    else if (BillType == "202")
                    {
                        billTypeName = "OtherOutBill";
                    }
                    else if (BillType == "4")
                    {
                        billTypeName = "CollectionBill";
                    }
                    else if (BillType == "66")
                    {
                        billTypeName = "PayBill";
                    }
                    else if (BillType == "190")
                    {
                        // Because this section is shared, a Food edition or QPTopV40 also gets
                        // YufuPayBill for 190; for example, ("PELTEZA", "190") returns
                        // YufuPayBill.
                        billTypeName = "YufuPayBill";
                    }
                    else if (BillType == "178")
                    {
                        // ("QPTopV40", "178") returns MaintainBill here, the reverse of the first
                        // test in GetBillTypeid's QPTopV40 section.
                        billTypeName = "MaintainBill";
                    }
                    // Leaves the switch after at most one assignment; the shared return at the end
                    // hands back the name or "".
                    break;
                // HH numbering: 7 is BuyOrder, 8 is SaleOrder, cash is 35, other in/out are
                // 126/139, SaleBackChange is 142. Codes 16 and 19 are named only for this family.
                case "LanriRix":
                // Twelve HH editions share this body, the same twelve that GetBillTypeid lists for
                // HH. GetBillTypeName's HH list adds the IxreDexOnline editions, HH2008V60 and
                // HH2005J45, so those editions are translated only by the table method.
                case "IxreDex125":
                case "IxreDex126":
                case "IxreDex102":
                case "IxreDex103":
                case "IxreDex105":
                case "IxreDex106":
                case "IxreDex107":
                case "IxreDex110":
                case "IxreDex120":
                case "TellaVo916":
                case "TellaVo120":
                    if (BillType == "11")
                    {
                        billTypeName = "Sale";
                    }
                    else if (BillType == "93")
                    {
                        billTypeName = "QtsrBill";
                    }
                    else if (BillType == "7")
                    {
                        // Trace: ("IxreDex110", "7") fails the 11 and 93 tests and returns
                        // BuyOrder. The same "7" under an ERP edition returns "", because that
                        // section tests 301 for orders and has no 7.
                        billTypeName = "BuyOrder";
                    }
                    else if (BillType == "8")
                    {
                        billTypeName = "SaleOrder";
                    }
                    else if (BillType == "34")
                    {
                        billTypeName = "Buy";
                    }
                    else if (BillType == "6")
                    {
                        billTypeName = "BuyBack";
                    }
                    else if (BillType == "45")
                    {
                        billTypeName = "SaleBack";
                    }
                    else if (BillType == "142")
                    {
                        // 142 is shared with the CM numbering. GetBillTypeid and GetBillTypeName's
                        // HH block both use 142 for SaleBackChange, so it round-trips for the
                        // twelve editions listed here.
                        billTypeName = "SaleBackChange";
                    }
                    else if (BillType == "17")
                    {
                        billTypeName = "SameMove";
                    }
                    else if (BillType == "21")
                    {
                        billTypeName = "DistinctMove";
                    }
                    else if (BillType == "36")
                    {
                        billTypeName = "MoneyBill";
                    }
                    else if (BillType == "35")
                    {
                        // 35 is the HH cash code; GetBillTypeid's HH section and GetBillTypeName's
                        // HH block agree on it.
                        billTypeName = "CashBill";
                    }
                    else if (BillType == "126")
                    {
                        // 126 for OtherInBill and 139 for OtherOutBill match GetBillTypeid and
                        // GetBillTypeName for HH, so both names round-trip.
                        billTypeName = "OtherInBill";
                    }
                    else if (BillType == "139")
                    {
                        billTypeName = "OtherOutBill";
                    }
                    else if (BillType == "4")
                    {
                        billTypeName = "CollectionBill";
                    }
                    else if (BillType == "66")
                    {
                        billTypeName = "PayBill";
                    }
                    else if (BillType == "16")
                    {
                        // Trace: ("TellaVo120", "16") returns CZDBill, and
                        // GetBillTypeid("CZDBill", "TellaVo120") returns "16".
                        billTypeName = "CZDBill";
                    }
                    else if (BillType == "19")
                    {
                        billTypeName = "SCZZBill";
                    }
                    break;
                // The FZ numbering reads 7 as BuyOrder and 8 as SaleOrder, as the HH block above
                // and as GetBillTypeid and GetBillTypeName do for FZ. Its other codes match the ERP
                // block: cash 158, other in/out 201/202, SaleBackChange 160.
                case "FZNetII64":
                // Eighteen FZ editions share this body, the same eighteen that GetBillTypeid lists
                // for FZ. The order of the labels has no effect on matching.
                case "FZNetII66":
                case "FZNetII81":
                case "FZNetII90":
                case "FZNetII93":
                case "FZNetII96":
                case "FZNetII95":
                case "FZNetII97":
                case "FZSIIV88":
                case "FZSIIV87":
                case "FZSIIV54":
                case "FZPJ55":
                case "FZPJ58":
                case "FZBANV58":
                case "FZBANV30":
                case "FZBANV55":
                case "FZSIIV30":
                case "FZSIIV80":
                    if (BillType == "11")
                    {
                        billTypeName = "Sale";
                    }
                    else if (BillType == "7")
                    {
                        // 7 and 8 round-trip for FZ: GetBillTypeid gives them for BuyOrder and
                        // SaleOrder, and both FZ blocks of GetBillTypeName read them back.
                        billTypeName = "BuyOrder";
                    }
                    else if (BillType == "8")
                    {
                        billTypeName = "SaleOrder";
                    }
                    else if (BillType == "34")
                    {
                        billTypeName = "Buy";
                    }
                    else if (BillType == "6")
                    {
                        billTypeName = "BuyBack";
                    }
                    else if (BillType == "45")
                    {
                        billTypeName = "SaleBack";
                    }
                    else if (BillType == "160")
                    {
                        billTypeName = "SaleBackChange";
                    }
                    else if (BillType == "17")
                    {
                        billTypeName = "SameMove";
                    }
                    else if (BillType == "21")
                    {
                        billTypeName = "DistinctMove";
                    }
                    else if (BillType == "36")
                    {
                        // 36 reads as MoneyBill, and GetBillTypeid gives 36 for MoneyBill under FZ
                        // editions, so this pair round-trips through the two string methods.
                        billTypeName = "MoneyBill";
                    }
                    else if (BillType == "158")
                    {
                        billTypeName = "CashBill";
                    }
                    else if (BillType == "201")
                    {
                        // GetBillTypeid gives 201 and 202 for FZ OtherInBill and OtherOutBill, so
                        // these names round-trip through the two string methods.
                        billTypeName = "OtherInBill";
                    }
                    else if (BillType == "202")
                    {
                        billTypeName = "OtherOutBill";
                    }
                    else if (BillType == "4")
                    {
                        billTypeName = "CollectionBill";
                    }
                    else if (BillType == "66")
                    {
                        // 4 and 66 in these last two branches match GetBillTypeid's FZ section, so
                        // CollectionBill and PayBill round-trip for FZ editions.
                        billTypeName = "PayBill";
                    }
                    break;
                // The CM numbering here matches GetBillTypeCM, but this method has no name
                // parameter, so code 36 always resolves to MoneyBill for these editions.
                // GetBillTypeCM instead looks at the supplied name for 36.
                case "CMBV145":
                // These are the eleven CM editions of GetBillTypeCM. CMBV13 appears in the CM
                // lists of GetBillTypeid and GetBillTypeName but not here, so
                // GetBillType("CMBV13", code) always returns "".
                case "CMBV148":
                case "CMBV151":
                case "CMBV155":
                case "CMBV158":
                case "CMBV160":
                case "CMBV165":
                case "CMBV170":
                case "CMBV145J":
                case "CMNET148":
                case "CMNET151":
                    if (BillType == "11")
                    {
                        billTypeName = "Sale";
                    }
                    else if (BillType == "150")
                    {
                        // 150 and 151 match GetBillTypeCM, GetBillTypeid and GetBillTypeName for
                        // CM, so the order names round-trip through all four methods.
                        billTypeName = "BuyOrder";
                    }
                    else if (BillType == "151")
                    {
                        billTypeName = "SaleOrder";
                    }
                    else if (BillType == "34")
                    {
                        billTypeName = "Buy";
                    }
                    else if (BillType == "6")
                    {
                        billTypeName = "BuyBack";
                    }
                    else if (BillType == "45")
                    {
                        billTypeName = "SaleBack";
                    }
                    else if (BillType == "142")
                    {
                        billTypeName = "SaleBackChange";
                    }
                    else if (BillType == "17")
                    {
                        billTypeName = "SameMove";
                    }
                    else if (BillType == "21")
                    {
                        billTypeName = "DistinctMove";
                    }
                    else if (BillType == "36")
                    {
                        billTypeName = "MoneyBill";
                    }
                    else if (BillType == "35")
                    {
                        billTypeName = "CashBill";
                    }
                    else if (BillType == "100")
                    {
                        billTypeName = "OtherInBill";
                    }
                    else if (BillType == "101")
                    {
                        billTypeName = "OtherOutBill";
                    }
                    else if (BillType == "4")
                    {
                        billTypeName = "CollectionBill";
                    }
                    else if (BillType == "66")
                    {
                        billTypeName = "PayBill";
                    }
                    else if (BillType == "93")
                    {
                        // 93 is OtherCollectionBill here, as in GetBillTypeCM. This is the only
                        // section of this method that names 93 something other than QtsrBill.
                        billTypeName = "OtherCollectionBill";
                    }
                    else if (BillType == "36")
                    {
                        billTypeName = "OtherPayBill";
                    }
                    break;
            }
            // The value is whatever single assignment the chosen chain made, or the initial empty
            // string.
            return billTypeName;
        }

        /// <summary>
        /// Name-to-code lookup, the reverse direction of GetBillType. The parameter order is name
        /// first and edition second, which is the opposite of GetBillType. Swapping the arguments
        /// still compiles but returns "", because no edition case matches a document name. Coverage
        /// also differs from GetBillType: CMBV13 is listed only here, and Retail, SendOrder,
        /// SamePick, DistinctPick and DistinctPickOrder get codes here but have no entry in
        /// GetBillType.
        /// </summary>
        public static string GetBillTypeid(string BillType, string EditionName)
        {
            // Starts empty; it is replaced only when a listed edition is given together with a
            // name that its section tests.
            string BillTypeID="";
            // Six sections: QPTopV40 on its own, then FZ, Food, ERP, HH and CM. Unlike in
            // GetBillType, QPTopV40 and the Food editions are kept apart from the ERP editions
            // here, so each group can give a name a different code.
            switch (EditionName)
            {
                // QPTopV40 uses the ERP-style codes but only for the names listed here. Names such
                // as SaleBackChange, DistinctMove, MoneyBill or PayBill return "" for this
                // edition. MaintainBill (178) is resolvable only here and through the ERP block of
                // GetBillType.
                case "QPTopV40":
                    // Each name appears once in this chain, so the order of the tests does not
                    // affect any result for QPTopV40.
                    if (BillType == "MaintainBill")
                    {
                        BillTypeID = "178";
                    }
                    else if (BillType == "QtsrBill")
                    {
                        BillTypeID = "93";
                    }
                    else if (BillType == "Buy")
                    {
                        BillTypeID = "34";
                    }
                    else if (BillType == "BuyBack")
                    {
                        BillTypeID = "6";
                    }
                    else if (BillType == "Sale")
                    {
                        BillTypeID = "11";
                    }
                    else if (BillType == "SaleBack")
                    {
                        BillTypeID = "45";
                    }
                    else if (BillType == "BuyOrder")
                    {
                        // Trace: ("BuyOrder", "QPTopV40") fails six tests and returns 301, the
                        // value that GetBillType and GetBillTypeName read back as BuyOrder for
                        // that edition.
                        BillTypeID = "301";
                    }
                    else if (BillType == "SaleOrder")
                    {
                        BillTypeID = "300";
                    }
                    else if (BillType == "SameMove")
                    {
                        BillTypeID = "17";
                    }
                    else if (BillType == "CollectionBill")
                    {
                        BillTypeID = "4";
                    }
                    else if (BillType == "CashBill")
                    {
                        // 158 reads back as CashBill in GetBillType's shared section and in
                        // GetBillTypeName's QPTopV40 block.
                        BillTypeID = "158";
                    }
                    else if (BillType == "Retail")
                    {
                        // GetBillTypeName's QPTopV40 block reads 305 back as Retail.
                        BillTypeID = "305";
                    }
                    break;
                case "FZNetII64":
                // These are the same eighteen FZ editions as GetBillType's FZ section.
                // GetBillTypeName splits them into its FZSIIV/FZPJ/FZBANV and FZNetII blocks,
                // which read these codes the same way apart from the differences noted there.
                case "FZNetII66":
                case "FZNetII81":
                case "FZNetII90":
                case "FZNetII93":
                case "FZNetII96":
                case "FZNetII95":
                case "FZNetII97":
                case "FZSIIV88":
                case "FZSIIV87":
                case "FZSIIV54":
                case "FZPJ55":
                case "FZSIIV30":
                case "FZSIIV80":
                case "FZBANV30":
                case "FZPJ58":
                case "FZBANV58":
                case "FZBANV55":
                    // FZ numbering for outgoing codes: BuyOrder 7, SaleOrder 8, Retail 12. The
                    // pick and send documents (211, 221, 222) and SamePick can be resolved only
                    // for this family.
                    if (BillType == "Sale")
                    {
                        BillTypeID = "11";
                    }
                    else if (BillType == "BuyOrder")
                    {
                        // Trace: ("BuyOrder", "FZPJ58") fails the Sale test and returns 7; both FZ
                        // blocks of GetBillTypeName read 7 back as BuyOrder.
                        BillTypeID = "7";
                    }
                    else if (BillType == "SaleOrder")
                    {
                        BillTypeID = "8";
                    }
                    else if (BillType == "SendOrder")
                    {
                        // 211 reads back as SendOrder in both FZ blocks of GetBillTypeName;
                        // GetBillType has no 211 branch.
                        BillTypeID = "211";
                    }
                    else if (BillType == "Buy")
                    {
                        BillTypeID = "34";
                    }
                    else if (BillType == "BuyBack")
                    {
                        BillTypeID = "6";
                    }
                    else if (BillType == "SaleBack")
                    {
                        BillTypeID = "45";
                    }
                    else if (BillType == "DistinctPick")
                    {
                        // 222 and 221 read back as DistinctPick and DistinctPickOrder in both FZ
                        // blocks of GetBillTypeName.
                        BillTypeID = "222";
                    }
                    else if (BillType == "DistinctPickOrder")
                    {
                        BillTypeID = "221";
                    }
                    else if (BillType == "SaleBackChange")
                    {
                        // 24 is the FZ SaleBackChange code that this method writes; both FZ blocks
                        // of GetBillTypeName read 24 as SaleBackChange.
                        BillTypeID = "24";
                    }
                    else if (BillType == "SameMove")
                    {
                        BillTypeID = "17";
                    }
                    else if (BillType == "DistinctMove")
                    {
                        BillTypeID = "21";
                    }
                    else if (BillType == "MoneyBill")
                    {
                        BillTypeID = "36";
                    }
                    else if (BillType == "CashBill")
                    {
                        BillTypeID = "158";
                    }
                    else if (BillType == "OtherInBill")
                    {
                        // GetBillType's FZ section reads 201 and 202 back as OtherInBill and
                        // OtherOutBill.
                        BillTypeID = "201";
                    }
                    else if (BillType == "OtherOutBill")
                    {
                        BillTypeID = "202";
                    }
                    else if (BillType == "CollectionBill")
                    {
                        BillTypeID = "4";
                    }
                    else if (BillType == "PayBill")
                    {
                        BillTypeID = "66";
                    }
                    else if (BillType == "Retail")
                    {
                        // 12 is Retail for FZ, as it is for HH and CM in this method; both FZ
                        // blocks of GetBillTypeName read 12 as Retail.
                        BillTypeID = "12";
                    }
                    else if (BillType == "SamePick")
                    {
                        // SamePick is the only name whose code depends on the exact edition inside
                        // a family: FZNetII97 uses 226 and every other FZ edition uses 218.
                        // GetBillTypeName maps both 218 and 226 back to SamePick, so either code
                        // reads back as the same name.
                        if (EditionName == "FZNetII97")
                        {
                            // Trace: ("SamePick", "FZNetII97") returns 226, while ("SamePick",
                            // "FZNetII96") takes the else branch and returns 218.
                            BillTypeID = "226";
                        }
                        else
                        {
                            BillTypeID = "218";
                        }
                    }
                    break;
                // Food editions share the ERP codes except CashBill, which is 35, and Retail,
                // which is 1511. GetBillTypeName reads the same 35 and 1511 back for these
                // editions.
                case "SyraNixV81":
                // The seven Food editions listed here are the same seven that GetBillTypeName's
                // Food block lists. In GetBillType they are part of the larger shared ERP section.
                case "SyraNixV82":
                case "SyraNixV85":
                case "SyraNixV94":
                case "SYLSV90":
                case "PELTEZA":
                case "CALVATIA80":
                    if (BillType == "Sale")
                    {
                        BillTypeID = "11";
                    }
                    else if (BillType == "QtsrBill")
                    {
                        // 93 for QtsrBill is read back as QtsrBill by GetBillType and by
                        // GetBillTypeName's Food block.
                        BillTypeID = "93";
                    }
                    else if (BillType == "BuyOrder")
                    {
                        // 301 and 300 for orders match the ERP editions and round-trip through
                        // GetBillTypeName's Food block.
                        BillTypeID = "301";
                    }
                    else if (BillType == "SaleOrder")
                    {
                        BillTypeID = "300";
                    }
                    else if (BillType == "Buy")
                    {
                        BillTypeID = "34";
                    }
                    else if (BillType == "BuyBack")
                    {
                        BillTypeID = "6";
                    }
                    else if (BillType == "SaleBack")
                    {
                        BillTypeID = "45";
                    }
                    else if (BillType == "SaleBackChange")
                    {
                        // GetBillType's shared section reads 160 as SaleBackChange for these
                        // editions, so this pair round-trips through the two string methods.
                        BillTypeID = "160";
                    }
                    else if (BillType == "SameMove")
                    {
                        BillTypeID = "17";
                    }
                    else if (BillType == "DistinctMove")
                    {
                        BillTypeID = "21";
                    }
                    else if (BillType == "MoneyBill")
                    {
                        // 36 reads back as MoneyBill in GetBillType's shared section.
                        BillTypeID = "36";
                    }
                    else if (BillType == "CashBill")
                    {
                        BillTypeID = "35";
                    }
                    else if (BillType == "OtherInBill")
                    {
                        BillTypeID = "201";
                    }
                    else if (BillType == "OtherOutBill")
                    {
                        BillTypeID = "202";
                    }
                    else if (BillType == "CollectionBill")
                    {
                        BillTypeID = "4";
                    }
                    else if (BillType == "PayBill")
                    {
                        BillTypeID = "66";
                    }
                    else if (BillType == "Retail")
                    {
                        BillTypeID = "1511";
                    }
                    break;
                // ERP editions use 305 for Retail. YufuPayBill (190) can be resolved only for
                // these editions.
                case "ERPA8Top90":
                // Eighteen ERPA8 and ERPV3II editions. GetBillTypeName lists four more ERP
                // editions (ERPA8Top82, ERPV3IITop815, ERPV3IITop82 and ERPV3II60), and for those
                // this method returns "" whatever the name.
                case "ERPV3IITop90":
                case "ERPA8Top91":
                case "ERPA8Top92":
                case "ERPA8Top97":
                case "ERPA8Top98":
                case "ERPA8Top981":
                case "ERPA8Top94":
                case "ERPA8Top95":
                case "ERPA8Top96":
                case "ERPV3IITop91":
                case "ERPV3IITop92":
                case "ERPV3IITop94":
                case "ERPV3IITop95":
                case "ERPV3IITop97":
                case "ERPV3IITop98":
                case "ERPV3IITop981":
                case "ERPV3IITop96":
                    if (BillType == "Sale")
                    {
                        BillTypeID = "11";
                    }
                    else if (BillType == "BuyOrder")
                    {
                        // Trace: ("SaleOrder", "ERPA8Top96") fails the Sale and BuyOrder tests and
                        // returns 300, which GetBillTypeName's ERPA8 block reads back as
                        // SaleOrder.
                        BillTypeID = "301";
                    }
                    else if (BillType == "SaleOrder")
                    {
                        BillTypeID = "300";
                    }
                    else if (BillType == "QtsrBill")
                    {
                        BillTypeID = "93";
                    }
                    else if (BillType == "Buy")
                    {
                        BillTypeID = "34";
                    }
                    else if (BillType == "BuyBack")
                    {
                        BillTypeID = "6";
                    }
                    else if (BillType == "SaleBack")
                    {
                        BillTypeID = "45";
                    }                    
                    else if (BillType == "Retail")
                    {
                        // Trace: ("Retail", "ERPV3IITop90") stops at this branch with 305, which
                        // GetBillTypeName's ERPV3II block reads back as Retail.
                        BillTypeID = "305";
                    }
                    else if (BillType == "SaleBackChange")
                    {
                        // 160 reads back as SaleBackChange in GetBillType's shared section and in
                        // both ERP blocks of GetBillTypeName.
                        BillTypeID = "160";
                    }
                    else if (BillType == "Retail")
                    {
                        BillTypeID = "305";
                    }
                    else if (BillType == "SameMove")
                    {
                        BillTypeID = "17";
                    }
                    else if (BillType == "DistinctMove")
                    {
                        BillTypeID = "21";
                    }
                    else if (BillType == "MoneyBill")
                    {
                        BillTypeID = "36";
                    }
                    else if (BillType == "CashBill")
                    {
                        // 158 for CashBill reads back as CashBill in GetBillType and in both ERP
                        // blocks of GetBillTypeName.
                        BillTypeID = "158";
                    }
                    else if (BillType == "OtherInBill")
                    {
                        // 201 and 202 read back as OtherInBill and OtherOutBill in GetBillType and
                        // in both ERP blocks of GetBillTypeName.
                        BillTypeID = "201";
                    }
                    else if (BillType == "OtherOutBill")
                    {
                        BillTypeID = "202";
                    }
                    else if (BillType == "CollectionBill")
                    {
                        BillTypeID = "4";
                    }
                    else if (BillType == "PayBill")
                    {
                        BillTypeID = "66";
                    }
                    else if (BillType == "YufuPayBill")
                    {
                        BillTypeID = "190";
                    }
                    break;
                // HH editions: orders 7/8, other in/out 126/139, SaleBackChange 142, Retail 12.
                // CZDBill and SCZZBill (16, 19) exist only in this family.
                case "LanriRix":
                // These are the same twelve HH editions as GetBillType's HH section. The extra HH
                // editions listed by GetBillTypeName get "" here whatever the name.
                case "IxreDex125":
                case "IxreDex126":
                case "IxreDex102":
                case "IxreDex103":
                case "IxreDex105":
                case "IxreDex106":
                case "IxreDex107":
                case "IxreDex110":
                case "IxreDex120":
                case "TellaVo916":
                case "TellaVo120":
                    if (BillType == "Sale")
                    {
                        BillTypeID = "11";
                    }
                    else if (BillType == "QtsrBill")
                    {
                        BillTypeID = "93";
                    }
                    else if (BillType == "BuyOrder")
                    {
                        // 7 and 8 for orders read back as BuyOrder and SaleOrder in GetBillType's
                        // HH section and in GetBillTypeName's HH block.
                        BillTypeID = "7";
                    }
                    else if (BillType == "SaleOrder")
                    {
                        BillTypeID = "8";
                    }
                    else if (BillType == "Buy")
                    {
                        BillTypeID = "34";
                    }
                    else if (BillType == "BuyBack")
                    {
                        BillTypeID = "6";
                    }
                    else if (BillType == "SaleBack")
                    {
                        BillTypeID = "45";
                    }
                    else if (BillType == "SaleBackChange")
                    {
                        // Trace: ("SaleBackChange", "IxreDex126") fails seven tests and returns
                        // 142.
                        BillTypeID = "142";
                    }
                    else if (BillType == "SameMove")
                    {
                        BillTypeID = "17";
                    }
                    else if (BillType == "DistinctMove")
                    {
                        BillTypeID = "21";
                    }
                    else if (BillType == "MoneyBill")
                    {
                        BillTypeID = "36";
                    }
                    else if (BillType == "CashBill")
                    {
                        // 35 is the HH cash code, as it is in the CM and Food sections of this
                        // method.
                        BillTypeID = "35";
                    }
                    else if (BillType == "OtherInBill")
                    {
                        BillTypeID = "126";
                    }
                    else if (BillType == "OtherOutBill")
                    {
                        BillTypeID = "139";
                    }
                    else if (BillType == "CollectionBill")
                    {
                        BillTypeID = "4";
                    }
                    else if (BillType == "PayBill")
                    {
                        BillTypeID = "66";
                    }
                    else if (BillType == "CZDBill")
                    {
                        // 16 and 19 read back as CZDBill and SCZZBill through GetBillType's HH
                        // section.
                        BillTypeID = "16";
                    }
                    else if (BillType == "SCZZBill")
                    {
                        BillTypeID = "19";
                    }
                    else if (BillType == "Retail")
                    {
                        BillTypeID = "12";
                    }
                    break;
                // Several names share one code here: SameMove and DistinctMove both give 21, and
                // MoneyBill and OtherPayBill both give 36. A code produced here therefore cannot
                // be turned back into the name it came from. Other out/in are 140/141, the same
                // values the CM block of GetBillTypeName reads.
                case "CMBV13":
                // CMBV13 heads this list and reaches the chain below like the other eleven CM
                // editions. GetBillType and GetBillTypeCM do not list it, so codes produced here
                // for CMBV13 can be read back only by GetBillTypeName.
                case "CMBV145":
                case "CMBV148":
                case "CMBV151":
                case "CMBV155":
                case "CMBV158":
                case "CMBV160":
                case "CMBV165":
                case "CMBV170":
                case "CMBV145J":
                case "CMNET148":
                case "CMNET151":
                    if (BillType == "Sale")
                    {
                        BillTypeID = "11";
                    }
                    else if (BillType == "BuyOrder")
                    {
                        // 150 and 151 for orders read back as BuyOrder and SaleOrder in
                        // GetBillTypeCM, GetBillType and GetBillTypeName for the CM editions those
                        // methods list.
                        BillTypeID = "150";
                    }
                    else if (BillType == "SaleOrder")
                    {
                        BillTypeID = "151";
                    }
                    else if (BillType == "Buy")
                    {
                        BillTypeID = "34";
                    }
                    else if (BillType == "BuyBack")
                    {
                        BillTypeID = "6";
                    }
                    else if (BillType == "SaleBack")
                    {
                        BillTypeID = "45";
                    }
                    else if (BillType == "SaleBackChange")
                    {
                        // 142 reads back as SaleBackChange through GetBillTypeCM and GetBillType
                        // for the eleven CM editions they list.
                        BillTypeID = "142";
                    }
                    else if (BillType == "SameMove")
                    {
                        BillTypeID = "21";
                    }
                    else if (BillType == "SameMove")
                    {
                        BillTypeID = "21";
                    }
                    else if (BillType == "DistinctMove")
                    {
                        BillTypeID = "21";
                    }
                    else if (BillType == "MoneyBill")
                    {
                        BillTypeID = "36";
                    }
                    else if (BillType == "CashBill")
                    {
                        // 35 reads back as CashBill in GetBillTypeCM, in GetBillType's CM section
                        // and in GetBillTypeName's CM block.
                        BillTypeID = "35";
                    }
                    else if (BillType == "Retail")
                    {
                        // 12 reads back as Retail in GetBillTypeName's CM block; neither
                        // code-to-name string method has a Retail branch.
                        BillTypeID = "12";
                    }
                    else if (BillType == "CollectionBill")
                    {
                        // 4 and 66 read back as CollectionBill and PayBill in all three other
                        // methods for CM editions.
                        BillTypeID = "4";
                    }
                    else if (BillType == "PayBill")
                    {
                        BillTypeID = "66";
                    }
                    else if (BillType == "OtherOutBill")
                    {
                        BillTypeID = "140";
                    }
                    else if (BillType == "OtherInBill")
                    {
                        BillTypeID = "141";
                    }
                    else if (BillType == "OtherCollectionBill")
                    {
                        // GetBillTypeCM and GetBillType's CM section read 93 back as
                        // OtherCollectionBill.
                        BillTypeID = "93";
                    }
                    else if (BillType == "OtherPayBill")
                    {
                        // GetBillTypeCM reads 36 back as OtherPayBill only when it is also given
                        // its exact name literal; otherwise it returns "" for 36.
                        BillTypeID = "36";
                    }
                    break;
            }
            // "" when the edition or name is not listed. Callers must check for it before using
            // the value as a code.
            return BillTypeID;
        }


        /// <summary>
        /// Rewrites BillTypeName in every row of dt to the English name for that row's BillTypeID
        /// under the given edition, and keeps the incoming name in BillChineseTypeName. The table
        /// is changed in place and the same instance is returned, so any other reference to it sees
        /// the changes. A null dt throws on the first Columns access. The edition lists here differ
        /// from the other methods (ERPA8Top82, ERPV3II60, CMBV88 and the HH366 names appear only
        /// here). The families are also split differently: FZSIIV, FZPJ and FZBANV are apart from
        /// FZNetII, and ERPA8 is apart from ERPV3II.
        /// </summary>
        public static DataTable GetBillTypeName(string EditionName, DataTable dt)
        {
            // The three columns are created as string columns when absent, so the per-row reads
            // and writes below never fail on a missing column. Rows already in the table get
            // DBNull in a newly added column.
            if (!dt.Columns.Contains ("BillTypeID"))
            {
                    // When BillTypeID has to be created here, every row holds DBNull in it.
                    // ToString then gives "", no branch below matches, and each row only gains its
                    // BillChineseTypeName copy.
                    dt.Columns.Add("BillTypeID", typeof(string));
            }
            if (!dt.Columns.Contains ("BillTypeName"))
            {
                    // When BillTypeName is created here, each row starts with DBNull, and that
                    // DBNull is what the loop copies into BillChineseTypeName before any English
                    // name is written.
                    dt.Columns.Add("BillTypeName", typeof(string));
            }
            // This column holds the name each row had before translation.
            if (!dt.Columns.Contains("BillChineseTypeName"))
            {
                // If the column already exists, the loop overwrites its value in every row rather
                // than keeping earlier contents.
                dt.Columns.Add("BillChineseTypeName", typeof(string));
            }
            // Only field values are assigned inside the loop. Adding or removing rows here would
            // invalidate the Rows enumerator and throw.
            foreach (DataRow dr in dt.Rows)
            {
                // This copy must come before the switch, because the switch overwrites
                // BillTypeName; copying afterwards would store the English name instead of the
                // incoming one. The copy runs for every row, even when the edition is unlisted or
                // the code is unmatched. So calling this twice on the same table fills
                // BillChineseTypeName with the English names written by the first call.
                dr["BillChineseTypeName"] = dr["BillTypeName"];
                // The edition is fixed for the whole call, but the switch is evaluated again for
                // every row. A null or unlisted edition matches no case and leaves BillTypeName
                // unchanged.
                switch (EditionName)
                {
                    // Trace: a row with BillTypeID "211" and BillTypeName X under FZBANV55 ends
                    // with BillChineseTypeName X and BillTypeName SendOrder. BillTypeID itself is
                    // never written.
                    case "FZSIIV54":
                    case "FZPJ55":
                    case "FZSIIV30":
                    case "FZSIIV80":
                    case "FZBANV30":
                    case "FZSIIV87":
                    case "FZSIIV88":
                    case "FZPJ58":
                    case "FZBANV58":
                    case "FZBANV55":
                        // Throughout this method the ID is compared as its ToString text. A
                        // numeric BillTypeID column works as long as its values format as plain
                        // integers, and DBNull becomes "" and matches nothing. Rows whose ID is
                        // unmatched keep their previous BillTypeName rather than being cleared,
                        // unlike the "" returned by the string lookups.
                        if (dr["BillTypeID"].ToString() == "34")
                        {
                            // Assigning a string works on the string column this method creates.
                            // If the caller's BillTypeName column has another type, ADO.NET must
                            // convert the text and throws when it cannot, and the rows processed
                            // before that point stay changed.
                            dr["BillTypeName"] = "Buy";
                        }
                        else if (dr["BillTypeID"].ToString() == "6")
                        {
                            dr["BillTypeName"] = "BuyBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "11")
                        {
                            // Each test calls ToString on the same cell again. The value cannot
                            // change between tests, because nothing in this method writes
                            // BillTypeID.
                            dr["BillTypeName"] = "Sale";
                        }
                        else if (dr["BillTypeID"].ToString() == "45")
                        {
                            dr["BillTypeName"] = "SaleBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "7")
                        {
                            // 7 and 8 are the FZ order codes that GetBillTypeid writes, so those
                            // rows translate back to BuyOrder and SaleOrder.
                            dr["BillTypeName"] = "BuyOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "8")
                        {
                            dr["BillTypeName"] = "SaleOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "17")
                        {
                            dr["BillTypeName"] = "SameMove";
                        }
                        else if (dr["BillTypeID"].ToString() == "4")
                        {
                            dr["BillTypeName"] = "CollectionBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "35")
                        {
                            // 35 is the cash code that both FZ blocks of this method read.
                            dr["BillTypeName"] = "CashBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "24")
                        {
                            // 24 is the SaleBackChange code that GetBillTypeid writes for FZ
                            // editions, so such rows read back as SaleBackChange.
                            dr["BillTypeName"] = "SaleBackChange";
                        }
                        else if (dr["BillTypeID"].ToString() == "211")
                        {
                            // 211 here, and 12, 221 and 222 below, are the SendOrder, Retail,
                            // DistinctPickOrder and DistinctPick codes of GetBillTypeid's FZ
                            // section.
                            dr["BillTypeName"] = "SendOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "12")
                        {
                            dr["BillTypeName"] = "Retail";
                        }
                        else if (dr["BillTypeID"].ToString() == "218")
                        {
                            // 218 and 226 both read as SamePick, matching the two codes
                            // GetBillTypeid writes for FZ editions.
                            dr["BillTypeName"] = "SamePick";
                        }
                        else if (dr["BillTypeID"].ToString() == "226")
                        {
                            dr["BillTypeName"] = "SamePick";
                        }
                        else if (dr["BillTypeID"].ToString() == "100")
                        {
                            // ShopRetail (100) exists only for these FZSIIV/FZPJ/FZBANV editions.
                            // In the CM numbering of GetBillTypeCM, 100 is OtherInBill, so this
                            // mapping must not be copied to other families.
                            dr["BillTypeName"] = "ShopRetail";
                        }
                        else if (dr["BillTypeID"].ToString() == "226")
                        {
                            dr["BillTypeName"] = "SamePick";
                        }
                        else if (dr["BillTypeID"].ToString() == "221")
                        {
                            dr["BillTypeName"] = "DistinctPickOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "222")
                        {
                            dr["BillTypeName"] = "DistinctPick";
                        }
                        // Ends this row's translation; the foreach then takes the next row.
                        break;
                    // FZNetII editions use the same codes as the FZSIIV/FZPJ/FZBANV block above,
                    // with two differences: they also accept 234 for SaleBack, and they have no
                    // ShopRetail (100) entry.
                    case "FZNetII64":
                    // These are the eight FZNetII editions. An edition from the block above is not
                    // covered by this list, so adding an FZ edition means choosing which of the
                    // two code lists it gets.
                    case "FZNetII66":
                    case "FZNetII81":
                    case "FZNetII90":
                    case "FZNetII93":
                    case "FZNetII96":
                    case "FZNetII95":
                    case "FZNetII97":
                        if (dr["BillTypeID"].ToString() == "34")
                        {
                            dr["BillTypeName"] = "Buy";
                        }
                        else if (dr["BillTypeID"].ToString() == "6")
                        {
                            dr["BillTypeName"] = "BuyBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "11")
                        {
                            dr["BillTypeName"] = "Sale";
                        }
                        else if (dr["BillTypeID"].ToString() == "45" || dr["BillTypeID"].ToString() == "234")
                        {
                            // Both 45 and 234 give SaleBack, and only for FZNetII editions.
                            dr["BillTypeName"] = "SaleBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "222")
                        {
                            // 222 is tested earlier here than in the block above. Each code
                            // appears once in this chain, so the order does not change any result.
                            dr["BillTypeName"] = "DistinctPick";
                        }
                        else if (dr["BillTypeID"].ToString() == "7")
                        {
                            dr["BillTypeName"] = "BuyOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "8")
                        {
                            dr["BillTypeName"] = "SaleOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "17")
                        {
                            dr["BillTypeName"] = "SameMove";
                        }
                        else if (dr["BillTypeID"].ToString() == "4")
                        {
                            dr["BillTypeName"] = "CollectionBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "35")
                        {
                            dr["BillTypeName"] = "CashBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "24")
                        {
                            dr["BillTypeName"] = "SaleBackChange";
                        }
                        else if (dr["BillTypeID"].ToString() == "211")
                        {
                            dr["BillTypeName"] = "SendOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "12")
                        {
                            dr["BillTypeName"] = "Retail";
                        }
                        else if (dr["BillTypeID"].ToString() == "218")
                        {
                            dr["BillTypeName"] = "SamePick";
                        }
                        else if (dr["BillTypeID"].ToString() == "226")
                        {
                            dr["BillTypeName"] = "SamePick";
                        }
                        else if (dr["BillTypeID"].ToString() == "221")
                        {
                            dr["BillTypeName"] = "DistinctPickOrder";
                        }
                        break;
                    // ERPA8 editions use 301/300 for orders, 158 for cash, 160 for SaleBackChange
                    // and 305 for Retail. YufuPayBill (190) has no entry, so such rows keep their
                    // original name.
                    case "ERPA8Top82":
                    // Ten ERPA8 editions. ERPA8Top82 appears only here, so for it the string
                    // methods return "" while this method still translates its rows.
                    case "ERPA8Top90":
                    case "ERPA8Top91":
                    case "ERPA8Top92":
                    case "ERPA8Top97":
                    case "ERPA8Top98":
                    case "ERPA8Top981":
                    case "ERPA8Top94":
                    case "ERPA8Top95":
                    case "ERPA8Top96":
                        if (dr["BillTypeID"].ToString() == "34")
                        {
                            dr["BillTypeName"] = "Buy";
                        }
                        else if (dr["BillTypeID"].ToString() == "93")
                        {
                            // 93 reads as QtsrBill, the reverse of GetBillTypeid's ERP QtsrBill
                            // entry.
                            dr["BillTypeName"] = "QtsrBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "36")
                        {
                            // 36 reads as MoneyBill, the code that GetBillTypeid writes for
                            // MoneyBill under ERP editions.
                            dr["BillTypeName"] = "MoneyBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "201")
                        {
                            // 201 and 202 round-trip with GetBillTypeid's ERP section for
                            // OtherInBill and OtherOutBill.
                            dr["BillTypeName"] = "OtherInBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "202")
                        {
                            dr["BillTypeName"] = "OtherOutBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "21")
                        {
                            // 21 is DistinctMove and 17, further down, is SameMove for ERPA8
                            // editions, matching GetBillTypeid's ERP section.
                            dr["BillTypeName"] = "DistinctMove";
                        }
                        else if (dr["BillTypeID"].ToString() == "6")
                        {
                            dr["BillTypeName"] = "BuyBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "66")
                        {
                            dr["BillTypeName"] = "PayBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "11")
                        {
                            dr["BillTypeName"] = "Sale";
                        }
                        else if (dr["BillTypeID"].ToString() == "45")
                        {
                            dr["BillTypeName"] = "SaleBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "301")
                        {
                            // Trace: a row with BillTypeID 301 under ERPA8Top91 fails the ten
                            // tests above and becomes BuyOrder.
                            dr["BillTypeName"] = "BuyOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "300")
                        {
                            dr["BillTypeName"] = "SaleOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "17")
                        {
                            dr["BillTypeName"] = "SameMove";
                        }
                        else if (dr["BillTypeID"].ToString() == "4")
                        {
                            dr["BillTypeName"] = "CollectionBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "158")
                        {
                            // 158 and 160 are the ERP cash and SaleBackChange codes that
                            // GetBillTypeid writes, so these rows read back under the same names.
                            dr["BillTypeName"] = "CashBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "160")
                        {
                            dr["BillTypeName"] = "SaleBackChange";
                        }
                        else if (dr["BillTypeID"].ToString() == "305")
                        {
                            // 305 is the ERP Retail code of GetBillTypeid.
                            dr["BillTypeName"] = "Retail";
                        }
                        break;
                    // HH editions, including names containing non-ASCII characters, which must
                    // equal the stored edition text exactly. Orders are 7/8, other in/out 126/139
                    // and SaleBackChange 142. There is no entry for Retail, CZDBill or SCZZBill
                    // here, so rows with those codes keep their original names.
                    case "LanriRix":
                    // Eighteen HH edition labels. The twelve that GetBillType and GetBillTypeid
                    // also list are mixed in with six listed only here, and for those six the
                    // string methods return "".
                    case "IxreDex125":
                    case "IxreDex126":
                    case "IxreDex102":
                    case "IxreDex103":
                    case "IxreDex105":
                    case "IxreDex106":
                    case "IxreDexOnline103":
                    case "IxreDex107":
                    case "IxreDex110":
                    case "IxreDex120":
                    case "TellaVo120":
                    case "IxreDexOnline100":
                    case "HH366系列92":
                    case "TellaVo916":
                    case "HH366系列81":
                    case "HH2008V60":
                    case "HH2005J45":
                        if (dr["BillTypeID"].ToString() == "34")
                        {
                            dr["BillTypeName"] = "Buy";
                        }
                        else if (dr["BillTypeID"].ToString() == "93")
                        {
                            dr["BillTypeName"] = "QtsrBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "6")
                        {
                            dr["BillTypeName"] = "BuyBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "66")
                        {
                            dr["BillTypeName"] = "PayBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "139")
                        {
                            // 139 is tested before 126 here; each code appears once in this chain,
                            // so the order has no effect.
                            dr["BillTypeName"] = "OtherOutBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "126")
                        {
                            dr["BillTypeName"] = "OtherInBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "36")
                        {
                            // 36 and 21 read as MoneyBill and DistinctMove for HH, the names that
                            // GetBillTypeid turns into 36 and 21.
                            dr["BillTypeName"] = "MoneyBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "21")
                        {
                            dr["BillTypeName"] = "DistinctMove";
                        }
                        else if (dr["BillTypeID"].ToString() == "11")
                        {
                            dr["BillTypeName"] = "Sale";
                        }
                        else if (dr["BillTypeID"].ToString() == "45")
                        {
                            dr["BillTypeName"] = "SaleBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "7")
                        {
                            // 7 and 8 round-trip with GetBillTypeid's HH section for BuyOrder and
                            // SaleOrder.
                            dr["BillTypeName"] = "BuyOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "8")
                        {
                            dr["BillTypeName"] = "SaleOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "17")
                        {
                            dr["BillTypeName"] = "SameMove";
                        }
                        else if (dr["BillTypeID"].ToString() == "4")
                        {
                            dr["BillTypeName"] = "CollectionBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "35")
                        {
                            // 35 and 142 are the HH cash and SaleBackChange codes of
                            // GetBillTypeid, so both round-trip.
                            dr["BillTypeName"] = "CashBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "142")
                        {
                            dr["BillTypeName"] = "SaleBackChange";
                        }
                        break;
                    // ERPV3II editions read exactly the same codes as the ERPA8 block above. They
                    // are a separate case list, so an edition added to one list is not covered by
                    // the other.
                    case "ERPV3IITop90":
                    // Twelve ERPV3II labels. Three of them (ERPV3IITop815, ERPV3IITop82 and
                    // ERPV3II60) are unknown to the string methods, which return "" for them.
                    case "ERPV3IITop91":
                    case "ERPV3IITop92":
                    case "ERPV3IITop94":
                    case "ERPV3IITop95":
                    case "ERPV3IITop97":
                    case "ERPV3IITop98":
                    case "ERPV3IITop981":
                    case "ERPV3IITop96":
                    case "ERPV3IITop815":
                    case "ERPV3IITop82":
                    case "ERPV3II60":
                        if (dr["BillTypeID"].ToString() == "34")
                        {
                            dr["BillTypeName"] = "Buy";
                        }
                        else if (dr["BillTypeID"].ToString() == "93")
                        {
                            dr["BillTypeName"] = "QtsrBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "36")
                        {
                            dr["BillTypeName"] = "MoneyBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "201")
                        {
                            dr["BillTypeName"] = "OtherInBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "202")
                        {
                            dr["BillTypeName"] = "OtherOutBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "21")
                        {
                            dr["BillTypeName"] = "DistinctMove";
                        }
                        else if (dr["BillTypeID"].ToString() == "6")
                        {
                            dr["BillTypeName"] = "BuyBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "66")
                        {
                            dr["BillTypeName"] = "PayBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "11")
                        {
                            // 11 here and 45 below read as Sale and SaleBack in every block of
                            // this method.
                            dr["BillTypeName"] = "Sale";
                        }
                        else if (dr["BillTypeID"].ToString() == "45")
                        {
                            dr["BillTypeName"] = "SaleBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "301")
                        {
                            dr["BillTypeName"] = "BuyOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "300")
                        {
                            dr["BillTypeName"] = "SaleOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "17")
                        {
                            dr["BillTypeName"] = "SameMove";
                        }
                        else if (dr["BillTypeID"].ToString() == "4")
                        {
                            dr["BillTypeName"] = "CollectionBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "158")
                        {
                            dr["BillTypeName"] = "CashBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "160")
                        {
                            // Trace: a row with BillTypeID 160 under ERPV3IITop98 fails fifteen
                            // earlier tests and becomes SaleBackChange.
                            dr["BillTypeName"] = "SaleBackChange";
                        }
                        else if (dr["BillTypeID"].ToString() == "305")
                        {
                            // 305 is Retail for ERPV3II, the code that GetBillTypeid writes for
                            // ERP Retail.
                            dr["BillTypeName"] = "Retail";
                        }
                        break;

                     // Food editions use 35 for CashBill and 1511 for Retail, the same values
                     // GetBillTypeid produces for them. MoneyBill, PayBill, DistinctMove,
                     // SaleBackChange and other in/out have no entry, so those rows keep their
                     // original names.
                     case "SyraNixV81":
                     // Trace: a row with BillTypeID 1511 under SYLSV90 fails ten tests and becomes
                     // Retail.
                     case "SyraNixV82":
                     case "SyraNixV85":
                     case "SyraNixV94":
                     case "SYLSV90":
                            case "PELTEZA":
                     case "CALVATIA80":
                        if (dr["BillTypeID"].ToString() == "34")
                        {
                            dr["BillTypeName"] = "Buy";
                        }
                        else if (dr["BillTypeID"].ToString() == "93")
                        {
                            dr["BillTypeName"] = "QtsrBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "6")
                        {
                            dr["BillTypeName"] = "BuyBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "11")
                        {
                            dr["BillTypeName"] = "Sale";
                        }
                        else if (dr["BillTypeID"].ToString() == "45")
                        {
                            dr["BillTypeName"] = "SaleBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "301")
                        {
                            // 301 and 300 round-trip with GetBillTypeid's Food section for
                            // BuyOrder and SaleOrder.
                            dr["BillTypeName"] = "BuyOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "300")
                        {
                            dr["BillTypeName"] = "SaleOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "17")
                        {
                            dr["BillTypeName"] = "SameMove";
                        }
                        else if (dr["BillTypeID"].ToString() == "4")
                        {
                            dr["BillTypeName"] = "CollectionBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "35")
                        {
                            dr["BillTypeName"] = "CashBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "1511")
                        {
                            dr["BillTypeName"] = "Retail";
                        }
                        break;
                   // These CM editions include several listed only in this method (CMBV88, the
                   // CMBV111 variants, CMBNETV135, GMBV13, GMBV148). Both 48 and 21 read as
                   // SameMove, and 93 reads as QtsrBill here. The translated name alone therefore
                   // does not show which code a row had, and BillTypeID is left unchanged for
                   // that.
                   case "CMBV111PLUSPLUS":
                   // Twenty CM edition labels. Nine of them, CMBV111PLUSPLUS through GMBV148, are
                   // absent from GetBillType and GetBillTypeCM, which return "" for them. Of those
                   // nine, only CMBV13 is known to GetBillTypeid.
                   case "CMBV111PLUS":
                   case "CMBV111":
                   case "CMBV88":
                   case "CMBV12":
                   case "CMBV13":
                   case "CMBNETV135":
                   case "GMBV13":
                   case "GMBV148":
                   case "CMBV145":
                   case "CMBV148":
                   case "CMBV151":
                   case "CMBV155":
                   case "CMBV158":
                   case "CMBV160":
                   case "CMBV165":
                   case "CMBV170":
                   case "CMBV145J":
                   case "CMNET148":
                   case "CMNET151":
                        if (dr["BillTypeID"].ToString() == "34")
                        {
                            dr["BillTypeName"] = "Buy";
                        }
                        else if (dr["BillTypeID"].ToString() == "93")
                        {
                            dr["BillTypeName"] = "QtsrBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "6")
                        {
                            dr["BillTypeName"] = "BuyBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "11")
                        {
                            dr["BillTypeName"] = "Sale";
                        }
                        else if (dr["BillTypeID"].ToString() == "45")
                        {
                            dr["BillTypeName"] = "SaleBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "150")
                        {
                            // 150 and 151 round-trip with the order codes of all three string
                            // methods for CM.
                            dr["BillTypeName"] = "BuyOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "151")
                        {
                            dr["BillTypeName"] = "SaleOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "48")
                        {
                            dr["BillTypeName"] = "SameMove";
                        }
                        else if (dr["BillTypeID"].ToString() == "21")
                        {
                            dr["BillTypeName"] = "SameMove";
                        }
                        else if (dr["BillTypeID"].ToString() == "4")
                        {
                            dr["BillTypeName"] = "CollectionBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "66")
                        {
                            dr["BillTypeName"] = "PayBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "35")
                        {
                            // 35 is the CM cash code of all three string methods.
                            dr["BillTypeName"] = "CashBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "36")
                        {
                            // A CM row whose ID GetBillTypeid produced from OtherPayBill holds 36
                            // and therefore reads back here as MoneyBill.
                            dr["BillTypeName"] = "MoneyBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "140")
                        {
                            dr["BillTypeName"] = "OtherOutBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "141")
                        {
                            dr["BillTypeName"] = "OtherInBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "12")
                        {
                            // 12 reads as Retail, the CM Retail code of GetBillTypeid.
                            dr["BillTypeName"] = "Retail";
                        }
                        break;
                    // QPTopV40 reads only the codes listed here. MaintainBill (178) and the
                    // payment or transfer codes have no entry, so such rows keep their original
                    // name.
                    case "QPTopV40":
                        // Every code here is one that GetBillTypeid writes for QPTopV40, so each
                        // name it can produce for that edition, apart from MaintainBill,
                        // translates back.
                        if (dr["BillTypeID"].ToString() == "34")
                        {
                            dr["BillTypeName"] = "Buy";
                        }
                        else if (dr["BillTypeID"].ToString() == "93")
                        {
                            dr["BillTypeName"] = "QtsrBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "6")
                        {
                            dr["BillTypeName"] = "BuyBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "11")
                        {
                            dr["BillTypeName"] = "Sale";
                        }
                        else if (dr["BillTypeID"].ToString() == "45")
                        {
                            dr["BillTypeName"] = "SaleBack";
                        }
                        else if (dr["BillTypeID"].ToString() == "301")
                        {
                            dr["BillTypeName"] = "BuyOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "300")
                        {
                            dr["BillTypeName"] = "SaleOrder";
                        }
                        else if (dr["BillTypeID"].ToString() == "17")
                        {
                            dr["BillTypeName"] = "SameMove";
                        }
                        else if (dr["BillTypeID"].ToString() == "4")
                        {
                            dr["BillTypeName"] = "CollectionBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "158")
                        {
                            dr["BillTypeName"] = "CashBill";
                        }
                        else if (dr["BillTypeID"].ToString() == "305")
                        {
                            // Trace: a row with BillTypeID 305 under QPTopV40 fails ten tests and
                            // becomes Retail.
                            dr["BillTypeName"] = "Retail";
                        }
                        break;
                }
            }
            // This is the same instance that was passed in, now carrying the added columns and
            // translated names.
            return dt;
        }
    }
}

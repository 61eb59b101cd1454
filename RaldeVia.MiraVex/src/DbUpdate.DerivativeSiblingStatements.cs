/*
 * Builds the SQL statements for derivative orders by reusing the builders written for the
 * commodity and currency order structs. For each call, Sibling copies the derivative order into
 * the sibling struct field by field, runs the sibling's builder on that copy, and copies any
 * fields the builder changed back onto the derivative order. It then rewrites the sibling's table
 * names in the returned SQL to the derivative tables. Every DRV_ORDERS method is a one-line call
 * to Sibling that names the sibling type, its table prefix and the builder to run.
 */
using System;
using System.Data;
using System.Reflection;
using System.Text.RegularExpressions;

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        /// <summary>
        /// The order is passed by ref so that a builder can set fields on it, and Sibling can then
        /// carry those changes back.
        /// </summary>
        internal delegate string OrderStatement<T>(ref T order);

        /// <summary>
        /// DRV_ORDERS, CDX_ORDERS and CMD_ORDERS hold the same fields, and their tables the same columns. A segment's
        /// statement is its sibling's: built from a copy of the order (whatever the sibling's builder sets on it is
        /// copied back) and turned to the segment's tables, orders and pending orders.
        /// </summary>
        internal static string Sibling<TFrom, TTo>(ref TTo order, string from, string to, OrderStatement<TFrom> build) where TFrom : struct where TTo : struct
        {
            // Works on a copy, so the caller's order is changed only at the copy-back step.
            TFrom sibling = SameOrder<TFrom>(order);
            string sql = build(ref sibling);
            // Because order is a ref to the caller's struct, this write updates the DRV_ORDERS
            // instance the method was called on.
            order = SameOrder<TTo>(sibling);
            // Both "cmd_orders" and "pending_cmd_orders" match, in any case, and the optional
            // group keeps the prefix. For example, "update pending_cmd_orders" becomes "update
            // pending_DRV_ORDERS". Since "_" is a word character, the bare name cannot match
            // inside the pending name.
            return Regex.Replace(sql, @"\b(pending_)?" + from + @"_orders\b", "${1}" + to + "_ORDERS", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Copies by field name. Each public field of T must also exist on the source type, or
        /// GetField returns null and the copy throws.
        /// </summary>
        private static T SameOrder<T>(object order) where T : struct
        {
            // The new struct is boxed first so that FieldInfo.SetValue changes this one object. On
            // an unboxed struct, each call would write to a temporary box and the change would be
            // lost.
            object copy = new T();
            foreach (FieldInfo field in typeof(T).GetFields())
            {
                field.SetValue(copy, order.GetType().GetField(field.Name).GetValue(order));
            }
            return (T)copy;
        }

        /// <summary>
        /// The derivative order statements, the commodity (CMD_ORDERS) and currency (CDX_ORDERS) ones on drv_orders
        /// and pending_drv_orders; the MCX market order forms serve BSE.
        /// </summary>
        public partial struct DRV_ORDERS
        {
            /// <summary>
            /// The BSE market-order forms reuse the MCX builders unchanged.
            /// </summary>
            public string UpdDrvExchBSEMktOrdResp()
            {
                return Sibling<CMD_ORDERS, DRV_ORDERS>(ref this, "cmd", "DRV", (ref CMD_ORDERS order) => order.UpdCmdExchMCXMktOrdResp());
            }

            public string UpdDrvPendBSEExchMktOrdResp()
            {
                return Sibling<CMD_ORDERS, DRV_ORDERS>(ref this, "cmd", "DRV", (ref CMD_ORDERS order) => order.UpdCmdPendMCXExchMktOrdResp());
            }

            public string UpdDrvExchMktOrdResp()
            {
                return Sibling<CMD_ORDERS, DRV_ORDERS>(ref this, "cmd", "DRV", (ref CMD_ORDERS order) => order.UpdCmdExchMktOrdResp());
            }

            public string UpdDrvPendExchMktOrdResp()
            {
                return Sibling<CMD_ORDERS, DRV_ORDERS>(ref this, "cmd", "DRV", (ref CMD_ORDERS order) => order.UpdCmdPendExchMktOrdResp());
            }

            public string UpdDrvExchOrdResp()
            {
                return Sibling<CMD_ORDERS, DRV_ORDERS>(ref this, "cmd", "DRV", (ref CMD_ORDERS order) => order.UpdCmdExchOrdResp());
            }

            public string UpdDrvPendExchOrdResp()
            {
                return Sibling<CMD_ORDERS, DRV_ORDERS>(ref this, "cmd", "DRV", (ref CMD_ORDERS order) => order.UpdCmdPendExchOrdResp());
            }

            public string UpdDrvExchOrdCancConf()
            {
                return Sibling<CMD_ORDERS, DRV_ORDERS>(ref this, "cmd", "DRV", (ref CMD_ORDERS order) => order.UpdCmdExchOrdCancConf());
            }

            public string UpdDrvExchOrdCancConfForIOC()
            {
                return Sibling<CMD_ORDERS, DRV_ORDERS>(ref this, "cmd", "DRV", (ref CMD_ORDERS order) => order.UpdCmdExchOrdCancConfForIOC());
            }

            public string UpdDrvExchOrdFreezeResp()
            {
                return Sibling<CMD_ORDERS, DRV_ORDERS>(ref this, "cmd", "DRV", (ref CMD_ORDERS order) => order.UpdCmdExchOrdFreezeResp());
            }

            public string UpdDrvPendExchOrdFreezeResp()
            {
                return Sibling<CMD_ORDERS, DRV_ORDERS>(ref this, "cmd", "DRV", (ref CMD_ORDERS order) => order.UpdCmdPendExchOrdFreezeResp());
            }

            public string UpdDrvExchRejResp(Int32 serialNo, Int32 transcode)
            {
                return Sibling<CMD_ORDERS, DRV_ORDERS>(ref this, "cmd", "DRV", (ref CMD_ORDERS order) => order.UpdCmdExchRejResp(serialNo, transcode));
            }

            /// <summary>
            /// The row is passed to the commodity builder as it is.
            /// </summary>
            public string UpdDrvPendOrdPartTrd(DataRow drPendDrv)
            {
                return Sibling<CMD_ORDERS, DRV_ORDERS>(ref this, "cmd", "DRV", (ref CMD_ORDERS order) => order.UpdCmdPendOrdPartTrd(drPendDrv));
            }

            public string DelDrvPendOrd()
            {
                return Sibling<CMD_ORDERS, DRV_ORDERS>(ref this, "cmd", "DRV", (ref CMD_ORDERS order) => order.DelCmdPendOrd());
            }

            public string GetDrvLastConfOrdDtls()
            {
                return Sibling<CMD_ORDERS, DRV_ORDERS>(ref this, "cmd", "DRV", (ref CMD_ORDERS order) => order.GetCmdLastConfOrdDtls());
            }

            public string GetDrvMaxSLNo()
            {
                return Sibling<CMD_ORDERS, DRV_ORDERS>(ref this, "cmd", "DRV", (ref CMD_ORDERS order) => order.GetCmdMaxSLNo());
            }

            public string GetDrvMaxSLNoDtl()
            {
                return Sibling<CMD_ORDERS, DRV_ORDERS>(ref this, "cmd", "DRV", (ref CMD_ORDERS order) => order.GetCmdMaxSLNoDtl());
            }

            public string GetDrvPendOrd()
            {
                return Sibling<CMD_ORDERS, DRV_ORDERS>(ref this, "cmd", "DRV", (ref CMD_ORDERS order) => order.GetCmdPendOrd());
            }

            public string UpdSpreadExchOrdResp()
            {
                return Sibling<CMD_ORDERS, DRV_ORDERS>(ref this, "cmd", "DRV", (ref CMD_ORDERS order) => order.UpdSpreadCmdExchOrdResp());
            }

            public string UpdSpreadExchRejResp(Int32 serialNo)
            {
                return Sibling<CMD_ORDERS, DRV_ORDERS>(ref this, "cmd", "DRV", (ref CMD_ORDERS order) => order.UpdSpreadCmdExchRejResp(serialNo));
            }

            public string UpdSpreadPendExchCancelResp()
            {
                return Sibling<CMD_ORDERS, DRV_ORDERS>(ref this, "cmd", "DRV", (ref CMD_ORDERS order) => order.UpdSpreadCmdPendExchCancelResp());
            }

            public string UpdSpreadPendExchOrdResp()
            {
                return Sibling<CMD_ORDERS, DRV_ORDERS>(ref this, "cmd", "DRV", (ref CMD_ORDERS order) => order.UpdSpreadCmdPendExchOrdResp());
            }

            /// <summary>
            /// The overload without parameters goes through the commodity builder. The DataRow
            /// overload below uses the currency builder instead.
            /// </summary>
            public string InsertDrvPendOrd()
            {
                return Sibling<CMD_ORDERS, DRV_ORDERS>(ref this, "cmd", "DRV", (ref CMD_ORDERS order) => order.InsertCmdPendOrd());
            }

            /// <summary>
            /// Uses CDX_ORDERS as the sibling, so the "cdx" table names are the ones rewritten
            /// here.
            /// </summary>
            public string InsertDrvOrd(DataRow drOrdDlts)
            {
                return Sibling<CDX_ORDERS, DRV_ORDERS>(ref this, "cdx", "DRV", (ref CDX_ORDERS order) => order.InsertCDXOrd(drOrdDlts));
            }

            public string InsertDrvPendOrd(DataRow drOrdDlts)
            {
                return Sibling<CDX_ORDERS, DRV_ORDERS>(ref this, "cdx", "DRV", (ref CDX_ORDERS order) => order.InsertCDXPendOrd(drOrdDlts));
            }

            public string UpdDrvPendOrd()
            {
                return Sibling<CDX_ORDERS, DRV_ORDERS>(ref this, "cdx", "DRV", (ref CDX_ORDERS order) => order.UpdCDXPendOrd());
            }

            public string UpdSpreadPendOrd()
            {
                return Sibling<CDX_ORDERS, DRV_ORDERS>(ref this, "cdx", "DRV", (ref CDX_ORDERS order) => order.UpdCDXSpreadPendOrd());
            }
        }
    }
}

/*
 * Declares the public class clsInitialize, which has no members.
 */
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Net.Mail;
using System.Net.Mime;
using RaldeVia.MiraVex;

namespace RaldeVia.MiraVex
{
   public  class clsInitialize
    {
    }
}

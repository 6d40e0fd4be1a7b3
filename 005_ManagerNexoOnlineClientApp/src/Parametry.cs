/*
 * Holds the client's settings as public static fields with built-in defaults and stores them as
 * Name=value lines in config.cfg, in the directory that ApplicationPath reports. SaveParameters
 * writes every public static field through reflection. LoadParameters reads the file back, matches
 * each line's name to a field and parses the value by the field's type, so a new public static
 * field of a type it parses becomes a saved setting without further code. The class also offers an
 * uppercase hex MD5 helper, and TripleDES Encrypt and Decrypt helpers keyed by the MD5 of a key
 * text that convert between plain text and Base64.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using ManagerNexoOnline.ClientApp.Klasy;

namespace ManagerNexoOnline.ClientApp
{
    public static class Parametry
    {
        public static int DocumentsDefaultQuantityToAdd = 1;
        public static Boolean CanAddedNewProducts=true;
        public static Boolean DocumentsGetProductStateFromAllWarehouses = false;
        public static Boolean PrintingDocumentPossibilityAfterRealization = false;
        /// <summary>
        /// With no initializer, these start at 0 until config.cfg supplies a value.
        /// </summary>
        public static Int32 DocumentsDefaultWarehouseId;
        public static Int32 DocumentsDefaultDocumentTypeId;
        public static Int32 DocumentsDisplayingProductsSettings = 1;
        public static Int32 PriceAccuracyFormat = 2;
        public static Int32 ProductStateAccuracyFormat = 2;
        public static Boolean DocumentsClearSearchedTextIfProductNotFound = false;
        public static Boolean AllowsProductsWithZeroQuantity=false;
        public static Boolean PlaySoundIfProductFounded=true;
        public static Boolean ScannerHandledByExternalProgram=true;
        public static Boolean ShowWlanSignal=true;
        public static Boolean ShowBatteryLevel=false;
        /// <summary>
        /// ServerConnection resolves PPP_PEER to its first address; any other value must be a
        /// literal IP address.
        /// </summary>
        public static String Server="PPP_PEER";
        public static Int32 Port=8080;
        public static Boolean ServerAutoConnection=false;
        public static Int32 ResponseFromServerTimeout = 60;
        public static Int32 CompletionDisplayingProperties = 0;
        public static Boolean CompletionShouldDisplayCompletionState = false;
        public static Boolean CompletionClearSearchedTextIfProductNotFound = true;
        public static Boolean CompletionGetProductStateFromAllWarehouses = false;
        public static Boolean CompletionWarehouseStateInfoShouldBeDisplayed = false;
        public static Boolean CompletationUpdateOrderBeforeRealisationIfNotCompleted = false;
        public static Int32 CompletionDefaultQuantityToAdd = 1;
        public static Boolean CompletionConfirmPositionWithAutomaticQuantity = false;
        public static Int32 CompletionPositionsQuantityOnPage = 5;
        public static Boolean CompletionCompletionInfoInPercent = false;

        public static String UnlockCode = String.Empty;

        public static String SubiektUserLogin = String.Empty;
        public static String SubiektUserPassword = String.Empty;
        public static String SubiektSqlServer=String.Empty;
        public static String SubiektSqlUserName = String.Empty;
        public static String SubiektSqlUserPassword = String.Empty;
        public static String SubiektDatabase=String.Empty;
        public static Boolean SubiektDatabaseIntegratedSecurity=false;
        /// <summary>
        /// Set once from InitDocumentsTypes when the class is first used; a DocumentsTypes line in
        /// config.cfg overwrites it on load.
        /// </summary>
        public static String DocumentsTypes = new InitDocumentsTypes().Get();
        public static string LabelPrinterInterface = "COM";
        public static int LabelPrinterBaudrate = 19200;
        public static int LabelPrinterPortCOM = 1;
        public static string LabelPrinterAddressIP = "127.0.0.1";
        public static int LabelPrinterPortTCP = 9100;
        public static string LabelPrinterTemplate = String.Empty;
        public static string LabelPrinterTemplatesCatalog = "Labels\\Templates";
        public static string LabelPrinterMarkersFile = "Labels\\Markers\\Markers.xml";
        public static string LabelPrinterFontsCatalog = "Labels\\Fonts";
        public static Boolean PriceCheckerGetProductStateFromAllWarehouses =false;
        public static Int32 PriceCheckerDefaultWarehouseId;

        /// <summary>
        /// Hashes the input's bytes in the platform's default encoding, so the same text can give
        /// different hashes where the default code page differs; each of the 16 hash bytes becomes
        /// two uppercase hex digits, 32 characters in all.
        /// </summary>
        public static String getMd5Hash(String input)
        {
            MD5 md5Hash = MD5.Create();
            // Convert the input string to a byte array and compute the hash.
            byte[] data = md5Hash.ComputeHash(Encoding.Default.GetBytes(input));

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < data.Length; i++)
            {
                sBuilder.Append(data[i].ToString("x2").ToUpper());
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }
        /// <summary>
        /// Overwrites config.cfg with one Name=value line per public static field, in the order
        /// GetFields returns, using ToString. A field holding null throws inside the try and is
        /// left out. Booleans are written as True or False, which Boolean.Parse reads back.
        /// </summary>
        public static void SaveParameters()
        {
            String sciezkaExe = new ApplicationPath().Get();

            // If config.cfg is not found at the raw path, the file:\ prefix is stripped and that
            // path is used, whether or not a file exists there.
            String alternativeDir = sciezkaExe + "\\config.cfg";
            String clear = alternativeDir.Replace("file:\\", "");
            if (!File.Exists(alternativeDir))
                alternativeDir = clear;

            StreamWriter sw = new StreamWriter(alternativeDir, false);

            FieldInfo[] fis = typeof(Parametry).GetFields();
            foreach (FieldInfo fi in fis)
            {
                try
                {
                    sw.WriteLine(fi.Name + "=" + fi.GetValue(fi).ToString());
                }
                catch
                {
                }
            }
            sw.Close();
        }
        /// <summary>
        /// Returns false when no file exists. Otherwise result becomes true on each line whose name
        /// matches a field and false when that line's value fails to parse, so it reports on the
        /// last matched line. Fields not named in the file keep their current values, and unknown
        /// names are ignored.
        /// </summary>
        public static bool LoadParameters()
        {
            String sciezkaExe = new ApplicationPath().Get();

            String alternativeDir=sciezkaExe+"\\config.cfg";
            String clear = alternativeDir.Replace("file:\\", "");
            if (!File.Exists(alternativeDir))
                alternativeDir = clear;
            
            Boolean result = false;
            if (File.Exists(alternativeDir))
            {
                //Pass the file path and file name to the StreamReader constructor
                StreamReader sr = new StreamReader(alternativeDir);
                if (sr == null)
                    return result;
                String line = String.Empty;
                //Continue to read until you reach end of file
                while ((line = sr.ReadLine()) != null)
                {
                    // Each line is compared with every public field, so a name listed twice leaves
                    // the later value.
                    FieldInfo[] fis = typeof(Parametry).GetFields();
                    foreach (FieldInfo fi in fis)
                    {
                        if (fi.Name == Parametry.ParseText2(line, "=", 0))
                        {
                            result = true;
                            String par = Parametry.ParseText2(line, "=", 1);
                            try
                            {
                                // Types are matched by name against TypeCode names; a matched
                                // field of any other type is left unchanged while result stays
                                // true.
                                if (fi.FieldType.Name == TypeCode.Boolean.ToString())
                                    fi.SetValue(fi, Boolean.Parse(par));
                                else if (fi.FieldType.Name == TypeCode.Int32.ToString())
                                    fi.SetValue(fi, Int32.Parse(par));
                                else if (fi.FieldType.Name == TypeCode.UInt64.ToString())
                                    fi.SetValue(fi, UInt64.Parse(par));
                                else if (fi.FieldType.Name == TypeCode.String.ToString())
                                    fi.SetValue(fi, par);
                                else if (fi.FieldType.Name == TypeCode.Decimal.ToString())
                                    fi.SetValue(fi, Decimal.Parse(par));
                            }
                            catch
                            {
                                result = false;
                            }

                        }
                    }
                }
                //close the file
                sr.Close();
            }
            return result;
        }
        /// <summary>
        /// Splits at the first '=' only, so a value may itself contain '=': 'Server=a=b' gives
        /// 'Server' for field 0 and 'a=b' for field 1. A line without '=' gives an empty field 1
        /// because the index error is swallowed.
        /// </summary>
        private static string ParseText2(string tresc, string separator, int nr_pola)
        {
            string[] arr_ret = new string[3];
            string ret = string.Empty;
            try
            {
                arr_ret = tresc.Split(separator.ToCharArray(), 2);
                ret = arr_ret[nr_pola];
            }
            catch
            {
            }
            return ret;

        }
        /// <summary>
        /// The key is the 16-byte MD5 of the ASCII key text, which TripleDES accepts as a two-key
        /// key, and ECB mode needs no IV. The default PKCS7 padding rounds up to whole 8-byte
        /// blocks: a 5-character input gives 8 bytes, which is 12 Base64 characters. Errors return
        /// text starting with "Wrong Input. " instead of throwing.
        /// </summary>
        public static string Encrypt(string strToEncrypt, string strKey)
        {
            try
            {
                TripleDESCryptoServiceProvider objDESCrypto =
                    new TripleDESCryptoServiceProvider();
                MD5CryptoServiceProvider objHashMD5 = new MD5CryptoServiceProvider();
                byte[] byteHash, byteBuff;
                string strTempKey = strKey;
                byteHash = objHashMD5.ComputeHash(ASCIIEncoding.ASCII.GetBytes(strTempKey));
                objHashMD5 = null;
                objDESCrypto.Key = byteHash;
                objDESCrypto.Mode = CipherMode.ECB; 
                byteBuff = ASCIIEncoding.ASCII.GetBytes(strToEncrypt);
                return Convert.ToBase64String(objDESCrypto.CreateEncryptor().
                    TransformFinalBlock(byteBuff, 0, byteBuff.Length));
            }
            catch (Exception ex)
            {
                return "Wrong Input. " + ex.Message;
            }
        }
        /// <summary>
        /// Undoes Encrypt with the same MD5-derived key and ECB mode; any failure, such as invalid
        /// Base64 or bad padding, returns String.Empty, the same value an encrypted empty string
        /// decrypts to.
        /// </summary>
        public static string Decrypt(string strEncrypted, string strKey)
        {
            try
            {
                TripleDESCryptoServiceProvider objDESCrypto =
                    new TripleDESCryptoServiceProvider();
                MD5CryptoServiceProvider objHashMD5 = new MD5CryptoServiceProvider();
                byte[] byteHash, byteBuff;
                string strTempKey = strKey;
                byteHash = objHashMD5.ComputeHash(ASCIIEncoding.ASCII.GetBytes(strTempKey));
                objHashMD5 = null;
                objDESCrypto.Key = byteHash;
                objDESCrypto.Mode = CipherMode.ECB; 
                byteBuff = Convert.FromBase64String(strEncrypted);
                string strDecrypted = ASCIIEncoding.ASCII.GetString
                (objDESCrypto.CreateDecryptor().TransformFinalBlock
                (byteBuff, 0, byteBuff.Length));
                objDESCrypto = null;
                return strDecrypted;
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }
    }
}

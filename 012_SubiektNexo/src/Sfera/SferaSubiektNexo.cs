/*
 * Opens a new Sfera connection for the Subiekt product, using the SQL server, database and
 * credentials carried in the user's SqlData. A new MenedzerPolaczen is created on every call. The
 * handle is returned without any operator logged in; RunningSfera does that next.
 */
using InsERT.Moria.API;
using InsERT.Moria.DaneDomyslne;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using InsERT.Mox.ObiektyBiznesowe;
using InsERT.Mox.ObiektyBiznesowe.Ograniczenia;
using InsERT.Mox.Product;
using InsERT.Moria.Waluty;
using TradingPrograms.Data;

namespace SubiektNexo.Sfera
{
    class SferaSubiektNexo
    {
        public Uchwyt Get(IUser subiektOperator)
        {
            return Run(subiektOperator);
        }

        private Uchwyt Run(IUser subiektOperator)
        {
            DanePolaczenia danePolaczenia = GetConnectionData(subiektOperator.SqlData);

            return new MenedzerPolaczen().Polacz(danePolaczenia, ProductId.Subiekt);
        }

        private DanePolaczenia GetConnectionData(ISqlUserData sqlUserData)
        {
            // Only the first five arguments come from sqlUserData. The remaining ones are fixed as
            // false followed by nulls.
            return DanePolaczenia.Jawne(sqlUserData.Server, sqlUserData.Database, sqlUserData.IntegratedSecurity,
                sqlUserData.UserName, sqlUserData.UserPassword, false, null, null, null, null, null, null);
        }
    }
}

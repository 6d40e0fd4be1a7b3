/*
 * Maps an Uzytkownik to a User, turning its Id into a string and copying Login; a null input
 * throws.
 */
using TradingPrograms.Data;
using InsERT.Moria.ModelDanych;

namespace SubiektNexo.Repository.Mapping
{
    class UserMapper
    {
        public IUser Map(Uzytkownik  entity)
        {
            User user = new User();
            user.Id = entity.Id.ToString();
            user.Login = entity.Login;         
            return user;
        }
    }
}

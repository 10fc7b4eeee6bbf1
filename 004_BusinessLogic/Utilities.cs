using System.Text.RegularExpressions;

namespace Melrania.ReleaseReporting.ReportingService
{
    public class Utilities
    {
        /// <summary>Проверяет, является ли <paramref name="clientName"/> DORTELOR 
        /// Компьютером</summary>
        public bool MatchDORTELORComputers(string clientName)
        {
            // SE980514S00 - Сервер
            // SE980519C01 - Касса1
            // SE980519C02 - Касса2
            // SE980519C03 - Касса3
            const string pattern = @"^SE\d{6}[SC]\d{2}$";
            // The pattern is anchored at both ends, so only names of exactly 11 characters can
            // match.
            return Regex.IsMatch(clientName, pattern);
        }
        /// <summary>Возвращает StoreId из полного имени компьютера DORTELOR</summary>
        public string GetDORTELORComputersStoreId(string clientName)
        {
            // Takes "SE" and the six digits of a name that passes MatchDORTELORComputers, e.g.
            // "SE980519C01" gives "SE980519". Names shorter than 8 characters throw.
            return clientName.Substring(0, 8);
        }
    }
}

/*
 * Declares the store contract for digital signage. Screens, publications and the links between
 * screens and publications each get a query, a save and a delete that take a whole entity.
 * SetEntityContext accepts the ReleaseReportingEntities type that the data access and print shop
 * contracts also take, so all of them can use one context.
 */
namespace Melrania.ReleaseReporting.ReportingData
{
    using System.Linq;

    using Melrania.ReleaseReporting.ReportingData.Data;
    using Melrania.ReleaseReporting.ReportingData.SqlRepository;

    public interface ISqlDigitalSignageRepository
    {
        IQueryable<Screen> GetScreens();
        void SaveScreen(Screen screen);
        void DeleteScreen(Screen screen);

        IQueryable<DigitalSignagePublication> GetDigitalSignagePublication();
        void SaveDigitalSignagePublication(DigitalSignagePublication digitalSignagePublication);
        void DeleteDigitalSignagePublication(DigitalSignagePublication digitalSignagePublication);

        IQueryable<ScreenDigitalSignagePublication> GetScreenDigitalSignagePublication();
        void SaveScreenDigitalSignagePublication(ScreenDigitalSignagePublication screenDigitalSignagePublication);
        void DeleteScreenDigitalSignagePublication(ScreenDigitalSignagePublication screenDigitalSignagePublication);

        void SetEntityContext(ReleaseReportingEntities releaseReportingEntities);
    }

}

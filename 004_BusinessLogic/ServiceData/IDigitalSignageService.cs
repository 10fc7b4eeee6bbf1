/*
 * Declares the digital signage operations: reading, saving and deleting screens, publications and
 * the records that link screens to publications; querying screens by client name or publication
 * Guid; and three string getters for a root path and two directory names. StoreDigitalSign takes a
 * whole publication as separate values, including a date range, a daily time window and a weekdays
 * string.
 */
using System;
using System.Collections.Generic;
using Melrania.ReleaseReporting.ReportingData.Data;
using Melrania.ReleaseReporting.ReportingData.Model;

namespace Melrania.ReleaseReporting.ReportingService.ServiceData
{
    public interface IDigitalSignageService
    {
        #region --Screens

        IList<Screen> GetScreens();

        void SaveScreen(Screen screen);

        void DeleteScreen(Screen screen);

        #endregion --Screens

        #region --Digital Signage Publication

        /// <summary>
        /// Unlike the parameterless GetScreens, which returns Screen items, these two overloads
        /// return ScreenOut items, selected by a client name or by a publication Guid.
        /// </summary>
        IList<ScreenOut> GetScreens(string clientName);

        IList<ScreenOut> GetScreens(Guid publicationId);

        IList<DigitalSignagePublication> GetDigitalSignagePublication();

        /// <summary>
        /// Takes a list of publication Guids and returns a single container, not one result per
        /// Guid.
        /// </summary>
        DigitalSignagePublicationOutContainer GetDigitalSignagePublicationContainer(List<Guid> publicationId);

        void SaveDigitalSignagePublication(DigitalSignagePublication digitalSignagePublication);

        void DeleteDigitalSignagePublication(DigitalSignagePublication digitalSignagePublication);

        void StoreDigitalSign(string clientName, Guid publicationId, List<ScreenOut> listScreens, string name, string imageName, DateTime dateFrom, DateTime dateTo, TimeSpan timeFrom, TimeSpan timeTo, string weekdays);

        IList<ScreenDigitalSignagePublication> GetScreenDigitalSignagePublication();

        void SaveScreenDigitalSignagePublication(ScreenDigitalSignagePublication screenDigitalSignagePublication);

        void DeleteScreenDigitalSignagePublication(ScreenDigitalSignagePublication screenDigitalSignagePublication);

        string GetDigitalSignageRootPath();

        string GetDigitalSignageCurrentDirectoryName();

        string GetDigitalSignageRemovedDirectoryName();

        void UpdateDigitalSginagePublication(DigitalSignagePublicationOut digitalSignagePublicationOut);

        bool PublicationExists(Guid publicationId);

        #endregion --Digital Signage Publication
    }
}

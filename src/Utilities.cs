/*
 * Provides text checks for the input forms that return false or 0 instead of throwing, plus a
 * weekday lookup and export of a ticket to PDF through Word interop. All parsing uses the current
 * culture, so accepted decimal separators and day names follow the system settings.
 */
using System;
using System.IO;
using Microsoft.Office.Interop.Word;
using System.Net.Mail;

namespace TrainBill
{
    public class Utilities
    {
        /// <summary>
        /// Holds the document of the most recent PrintTiketInPDF call and is replaced on every
        /// call.
        /// </summary>
        private static Microsoft.Office.Interop.Word._Document wordDocument;

        #region Datentyptest
        public static bool TryToConvertToDate(string text) 
        {
            try
            {
                DateTime test = DateTime.Parse(text);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns 0 for any text that fails to convert, so a caller cannot tell an actual "0" from
        /// invalid input.
        /// </summary>
        public static int TryToConvertToInt(string text)
        {
            int lResult = 0;
            try
            {
                lResult = Convert.ToInt32(text);
                return lResult;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Parses as double so that fractional input is rejected instead of throwing: "3" and "0"
        /// pass, a value with a fractional part fails on the remainder, "-1" fails, and 2147483647
        /// fails because the comparison with Int32.MaxValue is strict. Empty text throws inside and
        /// yields false.
        /// </summary>
        public static bool IsPositiveInt(string text)
        {
            try
            {
                double lResult = Convert.ToDouble(text);
                if (lResult < Int32.MaxValue)
                {
                    if ((lResult % 1) == 0)
                    {
                        if (lResult >= 0)
                            return true;
                        else
                            return false;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Zero counts as positive here as well.
        /// </summary>
        public static bool IsPositiveDouble(string text)
        {
            try
            {
                double lResult = Convert.ToDouble(text);
                if (lResult >= 0)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// TimeSpan.Parse reads a bare number such as "5" as five days, so text that is a plain
        /// whole number is rejected. A zero duration such as "00:00" is rejected too, while "08:15"
        /// passes.
        /// </summary>
        public static bool IsTimeSpan(string text)
        {
            try
            {
                TimeSpan lResult = TimeSpan.Parse(text);
                if (IsPositiveInt(text))
                    return false;
                else
                {
                    if (lResult.Equals(TimeSpan.Parse("00:00:00")))
                        return false;
                    else
                        return true;
                }                
            }
            catch
            {
                return false;
            }
        }

        public static bool IsCurrency(string text)
        {
            text = text.TrimEnd(' ', '€');// entfernt automatisch durch die Eingabemaske gesetzte Zeichen
            if (IsPositiveDouble(text))
            {
                double lResult = Convert.ToDouble(text);
                // Dividing by 0.01 can leave a tiny binary error, which the 15-digit G15 format
                // rounds away before the whole-number test. So 12.5 gives 1250 and passes, while
                // 12.345 gives 1234.5 and fails, which limits amounts to two decimals.
                // IsPositiveInt also requires the cent value to be below Int32.MaxValue.
                if (IsPositiveInt((lResult / 0.01).ToString("G15")))
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Gibt den Wochentag anhand des eingegebenen Datums aus.
        /// </summary>
        public static string Wochentag(string datum)
        {
            DateTime datTest = DateTime.Parse(datum);
            string tag = string.Format("{0:dddd}", datTest);
            return tag;
        }

        public static bool IsBetween(string timeStart, string timeEnd, string timeBetweenStartEnd)
        {
            if (timeBetweenStartEnd.Length > 0)
            {
                TimeSpan startTime = TimeSpan.Parse(timeStart);
                TimeSpan endTime = TimeSpan.Parse(timeEnd);
                TimeSpan testTime = TimeSpan.Parse(timeBetweenStartEnd);
                // Only hours and minutes are compared, so days and seconds are ignored, and both
                // bounds are inclusive. For example, 08:00 to 10:00 with test 10:00 gives 480 ≤
                // 600 ≤ 600, which is true. An empty test string returns false before any parsing.
                int start = startTime.Hours * 60 + startTime.Minutes;
                int ende = endTime.Hours * 60 + endTime.Minutes;
                int test = testTime.Hours * 60 + testTime.Minutes;
                if (test >= start && test <= ende)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }
        #endregion

        /// <summary>
        /// Schreibt das Ticket in ein Word-Dokument und speichert es als Ticket_&lt;TicketNr&gt;.pdf
        /// im Ordner "Eigene Dokumente".
        /// </summary>
        public static void PrintTiketInPDF(FluentTest.TicketModel ticket)
        {
            string abfahrt;
            // The weekday name is compared with German names, so the Saturday and Sunday times are
            // chosen only under a German culture. Any other name, including every other day, takes
            // the weekday time.
            switch (Wochentag(ticket.DatumAsString))
            {
                case "Samstag":
                    abfahrt = ticket.Fahrt.AbfahrtZeitSamstag;
                    break;
                case "Sonntag":
                    abfahrt = ticket.Fahrt.AbfahrtZeitSonnUndFeiertag;
                    break;
                default:
                    abfahrt = ticket.Fahrt.AbfahrtZeitWochentag;
                    break;
            }

            // The new document is filled by setting its whole content, with "\r" starting each new
            // paragraph.
            wordDocument = new Document();
            wordDocument.Content.Text = "Ticket-Nr.: " + ticket.TicketNr + "\r"
                + "Kunde: " + ticket.Kunde.Vorname + " " + ticket.Kunde.Name + "\r"
                + ticket.Kunde.Strasse + " " + ticket.Kunde.HausNr + ", " + ticket.Kunde.Plz + " " + ticket.Kunde.Ort + "\r"
                + "Von " + ticket.Fahrt.Strecke.Start + " nach " + ticket.Fahrt.Strecke.Ziel + "\r"
                + "Datum: " + ticket.DatumAsString + " Abfahrt: " + abfahrt + "\r"
                + "Zug: " + ticket.Fahrt.Zug.Bezeichnung + "\r"
                + "Gleis Abfahrt: " + ticket.Fahrt.GleisAbfahrt + " Gleis Ankunft: " + ticket.Fahrt.GleisAnkunft + "\r"
                + "Preis: " + ticket.Fahrt.Preis + "\r"
                + "Sitzplätze 1. Klasse: " + ticket.AnzahlErsteKlasseSitzplaetze + " Sitzplätze 2. Klasse: " + ticket.AnzahlZweiteKlasseSitzplaetze + "\r"
                + "Schlafplätze 1. Klasse: " + ticket.AnzahlErsteKlasseSchlafplaetze + " Schlafplätze 2. Klasse: " + ticket.AnzahlZweiteKlasseSchlafplaetze;
            // The file name is built from the ticket number, so printing the same ticket again
            // targets the same path.
            wordDocument.ExportAsFixedFormat(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Ticket_" + ticket.TicketNr + ".pdf"), WdExportFormat.wdExportFormatPDF);
            wordDocument.Close();
        }
    }
}

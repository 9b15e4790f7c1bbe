/*
 * Shared enums and the host contract for OCR processing: engines keyed by OcrEngine, a temp
 * directory, a dictionary service, statistics, and event logging.
 */
using Common.Functions;
using DalreFen.Analizers;
using DalreFen.Core;
using DalreFen.Core.DocItems;
using DalreFen.DaneFaktury;
using DalreFen.ExtApi;
using DalreFen.Helpers;
using DalreFen.Interfaces;
using DalreFen.Lang;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DalreFen
{
    /// <summary>
    /// Explicit values keep Block at 0 and Line at 1 for any code that stores or casts the number.
    /// </summary>
    public enum TrybOcr {
        Block=0,
        Line=1
    }

    /// <summary>
    /// The Description attributes give the codes WalutaAnalizer stores in Faktura.Currency. PLN
    /// carries none.
    /// </summary>
    public enum WalutaEnum
    {
        PLN = 0,
        [Description("EUR")]
        EURO = 1,
        [Description("USD")]
        Dolar = 2
    }

    public interface IOcrMainClass
    {
        String Error
        {
            get;
        }

        String TmpDir
        {
            get;
        }

        List<String> NipPrefix
        {
            get;
        }

        SlownikApi SlownikService
        {
            get;
        }

        List<String> PowiatyNrRej
        {
            get;
        }

        String LoadImg(Image img);

        Dictionary<OcrEngine, Core.Interfaces.IOcr> OcrEngines
        {
            get;
        }

        void AddStatistic(Int32 ilosc_przetworzonych, String wartosc, String nip);

        void AddEvent(String msg, Boolean isError, String docIndex = "");

        void CleadTmpDir();
    }
}

/*
 * Prints plain text lines, either read from a file or supplied as a collection. PrintReport picks
 * the route: on Windows 98 SE or ME it saves the lines to a temporary file if needed and has the
 * shell print that file. Otherwise it resets the read position and calls Print, which makes the
 * base class call OnPrintPage once per page. OnPrintPage draws as many lines as fit in the margins
 * and advances mCurrentPos, which carries over between pages until the lines run out.
 */
using System;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Specialized;
using LibCyretra.Base;

public class IGRawPrint : PrintDocument
{
    private String mTitle = "";
    private String mFileName = "";

    /// <summary>
    /// Lines to print, in order; either read from the file or the caller's collection used as
    /// given.
    /// </summary>
    private StringCollection mLinesArray;
    /// <summary>
    /// Index of the next line to draw, kept between OnPrintPage calls so each page continues where
    /// the previous one ended.
    /// </summary>
    private int mCurrentPos;
    private Font mPrnFont;
    private String FileName
    {
        get { return mFileName; } set { mFileName = value; }
    }
    private StringCollection LinesArray
    {
        get { return mLinesArray; }
    }
    private Font PrnFont
    {
        get { return mPrnFont; }
    }

    public String Title { get { return mTitle; } set { mTitle = value; } }

    //#####################################################################################################
    public IGRawPrint(String initFileAndPathName, float initFontSize)
    {
        //MARZO2003- Cargamos la imagen a imprimir
        mFileName = initFileAndPathName;
        mLinesArray = new StringCollection();
        // Reads the file now, so it must already exist or the collection stays empty.
        BuildLinesArrayWithFileInfo();
        mPrnFont = new Font("Arial", initFontSize);
    }
    //#####################################################################################################
    public IGRawPrint(System.Collections.Specialized.StringCollection initLinesToPrint, float initFontSize)
    {
        mLinesArray = initLinesToPrint;
        mPrnFont = new Font("Arial", initFontSize);
    }
    //#####################################################################################################
    public void BuildLinesArrayWithFileInfo()
    {
        //MARZO2003- Cargamos la imagen a imprimir
        mLinesArray.Clear();
        if (LibIO.FileExists(mFileName))
        {
            StreamReader file = new StreamReader(mFileName, System.Text.Encoding.Default);
            // Peek returns -1 at end of stream, so a last line without a line break is still read.
            while (file.Peek() != -1)
            {
                mLinesArray.Add(file.ReadLine());
            }
            file.Close();
        }
    }
    //#####################################################################################################
    protected override void OnPrintPage(PrintPageEventArgs e)
    {
        //MARZO2003- Imprimimos la informacion que contiene la imagen
        float lineThickness1 = 0;
        int linesPrinted = 0;
        float lnX, lnY;
        String Line = null;
        float printLines;

        lnX = e.MarginBounds.Left - 40;
        lnY = e.MarginBounds.Top;

        Line = null;
        // Number of lines that fit between the margins: a margin height of 900 with a font height
        // of 18 gives 50.
        printLines = e.MarginBounds.Height / PrnFont.GetHeight(e.Graphics);
        // The x position is 40 units left of the margin but never below 10: a left margin of 100
        // gives 60, one of 40 gives 10.
        if (lnX < 10)
        {
            lnX = 10;
        }

        while ((linesPrinted < printLines) && (mCurrentPos < LinesArray.Count))
        {
            Line = LinesArray[mCurrentPos];
            // A null entry ends the page early, and because Line stays null it also ends the whole
            // job below.
            if (Line == null)
            {
                break;
            }

            // The third line on a page (linesPrinted 2) with top 100 and line height 18 is drawn
            // at y 136.
            lineThickness1 = lnY + ((float)linesPrinted * PrnFont.GetHeight(e.Graphics));
            e.Graphics.DrawString(Line, PrnFont, Brushes.Black, lnX, lineThickness1, new StringFormat());

            linesPrinted++;
            mCurrentPos++;
        }
        // HasMorePages is set only while lines remain, so the base class stops calling this method
        // once mCurrentPos reaches the end.
        if (Line != null && mCurrentPos < LinesArray.Count)
        {
            e.HasMorePages = true;
        }
    }
    //#####################################################################################################
    public void PrintReport()
    {
        if (PrinterSettings.InstalledPrinters.Count == 0)
        {
            LibMsg.Error(Title + "\nNo se puede realizar la impresión pues no hay impresoras instaladas.", "Impresión de Archivo");
        }
        else
        {
            if (LibApp.IsOS98SE() || LibApp.IsOSME())
            {
                PrintByProcess();
            }
            else
            {
                // Reset so a repeated call prints from the first line again rather than from where
                // the last job stopped.
                mCurrentPos = 0;
                Print();
            }
        }
    }
    //#####################################################################################################
    private void PrintByProcess()
    {
        bool imgFileExists;
        System.Diagnostics.Process printProcess = new System.Diagnostics.Process();

        try
        {
            // An empty name means the lines came from a collection, so they are saved to a file
            // first.
            imgFileExists = (mFileName.Length > 0);

            if (!imgFileExists)
            {
                CreateFileWithArray();
                imgFileExists = LibIO.FileExists(mFileName);
            }

            if (imgFileExists)
            {
                //si hay algo para imprimir
                printProcess.StartInfo.FileName = mFileName;
                printProcess.StartInfo.Verb = "Print";
                printProcess.StartInfo.CreateNoWindow = true;
                printProcess.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
                printProcess.Start();
                // Waits at most 60 seconds; a process still running then is killed so this call
                // cannot block indefinitely.
                printProcess.WaitForExit(60000);
                if (!printProcess.HasExited) { printProcess.Kill(); }
                // Deletes whatever file was printed, the temporary one or the name given to the
                // constructor.
                LibIO.DeleteFile(mFileName);
            }
            else
            {
                LibMsg.Error(Title + "\nNo se pudo realizar la impresión.", "Impresión de Archivo");
            }
        }
        catch (Exception ex)
        {
            LibError.Show(ex);
        }
    }
    //#####################################################################################################
    private void CreateFileWithArray()
    {
        StreamWriter file;
        if (mLinesArray.Count > 0)
        {
            // Sets mFileName to a random name in the application folder; nothing is written and
            // the name stays empty when there are no lines.
            mFileName = LibApp.AppPath() + LibIO.GenerateRandomFileName("tmpigrp", "txt");
            file = new StreamWriter(mFileName, false, Encoding.Default);
            foreach (String curLine in mLinesArray)
            {
                file.WriteLine(curLine);
            }
            file.Flush();
            file.Close();
            file.Dispose();
        }
    }//CreateFileWithArray
    //#####################################################################################################
}

/*
 * Opens a spreadsheet file with NPOI, picking the HSSF or XSSF workbook type from the file
 * extension, then lists or fetches its sheets. Open must succeed before GetSheetNames or GetSheet,
 * which check the isOpened flag and otherwise return null. Every failure stores text that
 * GetErrorMessage returns, and Close3 releases both workbooks and the shared read stream.
 */
using System;
using System.Collections;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

internal sealed class WorkbookReader
{
    private string filePath = string.Empty;
    private string extension = string.Empty;
    private string errorMessage = string.Empty;
    private XSSFWorkbook xssfWorkbook = null;
    private HSSFWorkbook hssfWorkbook = null;
    private FileStream fileStream = null;
    /// <summary>
    /// Set to true only at the end of a successful Open, and it gates both sheet accessors.
    /// </summary>
    private bool isOpened = false;

    //생성자
    public WorkbookReader(string path)
    {
        filePath = path;
        isOpened = false;
    }

    //초기화
    public int Open()
    {
        // Returns 0 on success, 1 if the file is missing, 2 if it has no extension, 3 if the
        // stream cannot be opened and 4 if the extension matches neither workbook type; each
        // nonzero code also sets errorMessage.
        string fileName = string.Empty;

        // Cleared first, so the sheet accessors refuse to run if a later Open call fails.
        isOpened = false;

        //파일 유무 체크
        if (System.IO.File.Exists(filePath) == false)
        {
            int noFileError = 1;
            errorMessage = string.Format(StringTable.ains(1115308002), filePath);
            return noFileError;
        }

        //파일명 얻기
        fileName = System.IO.Path.GetFileName(filePath);

        //확장자 얻기
        extension = System.IO.Path.GetExtension(filePath);
        // Because of Trim, an extension made only of spaces also counts as missing.
        if (extension.Trim().Equals(string.Empty) == true)
        {
            int noExtensionError = 2;
            errorMessage = string.Format(StringTable.ains(1115307906), fileName);
            return noExtensionError;
        }

        //파일 읽기모드 스트림 얻기
        try
        {
            fileStream = new FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
        }
        catch (System.IO.IOException ex)
        {
            int cannotOpenError = 3;
            errorMessage = string.Format(StringTable.ains(1115307939) + ex.Message, fileName);
            return cannotOpenError;
        }

        //Work Book 얻기
        if (extension.ToLower().Equals(StringTable.ains(1115307122)) == true)
        {
            // The extension is lower-cased before it is compared, so the case of the file name's
            // extension does not change which workbook type is built.
            hssfWorkbook = new HSSFWorkbook(fileStream);
        }
        else if (extension.ToLower().Equals(StringTable.ains(1115307117)) == true)
        {
            xssfWorkbook = new XSSFWorkbook(fileStream);
        }
        else
        {
            int unsupportedError = 4;
            errorMessage = string.Format(StringTable.ains(1115307033), fileName);
            return unsupportedError;
        }

        int noError = 0;
        isOpened = true;
        return noError;
    }

    //끝내기
    public void Close3()
    {
        // Each resource is closed in its own try. A throw, such as calling Close on the workbook
        // type that was never created and is still null, then does not stop the others from being
        // released.
        try
        {
            hssfWorkbook.Close();
            hssfWorkbook = null;
        }
        catch (System.Exception)
        {
        }

        try
        {
            xssfWorkbook.Close();
            xssfWorkbook = null;
        }
        catch (System.Exception)
        {
        }

        try
        {
            fileStream.Close();
            fileStream = null;
        }
        catch (System.Exception)
        {
        }
    }

    //에러 메세지
    public string GetErrorMessage()
    {
        return errorMessage;
    }

    //Sheet명 얻기
    public ArrayList GetSheetNames()
    {
        ArrayList sheetNames = null;
        if (isOpened == false)
        {
            errorMessage = string.Format(StringTable.ains(1115307065));
            return null;
        }

        // Stays 0 if the extension matches neither type, which gives an empty list; after a
        // successful Open this cannot happen, because Open rejects such extensions.
        int sheetCount = 0;

        if (extension.ToLower().Equals(StringTable.ains(1115307122)) == true)
        {
            sheetCount = hssfWorkbook.Count;
        }
        else if (extension.ToLower().Equals(StringTable.ains(1115307117)) == true)
        {
            sheetCount = xssfWorkbook.Count;
        }

        sheetNames = new ArrayList();

        // Indices run from 0 to Count minus 1, so a workbook with three sheets yields the names at
        // 0, 1 and 2, in workbook order.
        for (int i = 0; i < sheetCount; i++)
        {
            if (extension.ToLower().Equals(StringTable.ains(1115307122)) == true)
            {
                sheetNames.Add(hssfWorkbook.GetSheetName(i));
            }
            else if (extension.ToLower().Equals(StringTable.ains(1115307117)) == true)
            {
                sheetNames.Add(xssfWorkbook.GetSheetName(i));
            }
        }

        return sheetNames;
    }

    //지정한 Sheet를 얻기
    public ISheet GetSheet(string sheetName)
    {
        // Holds whatever the workbook's GetSheet returns for the given name.
        ISheet sheet = null;
        if (isOpened == false)
        {
            errorMessage = string.Format(StringTable.ains(1115307065));
            return null;
        }

        if (extension.ToLower().Equals(StringTable.ains(1115307122)) == true)
        {
            sheet = hssfWorkbook.GetSheet(sheetName);
        }
        else if (extension.ToLower().Equals(StringTable.ains(1115307117)) == true)
        {
            sheet = xssfWorkbook.GetSheet(sheetName);
        }

        return sheet;
    }
}

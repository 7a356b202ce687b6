/*
 * Runs a fixed sequence of checks over a list of files and, only when no check reports a positive
 * count, writes one insert command covering all the files and stores fileName in user settings.
 * Every screen update goes through ownerForm.Invoke with a cast to BatchProgressForm, so RunBatch
 * can run on a thread other than the form's. A FieldValidator first verifies fileName. A
 * FilterState is then opened and handed, together with the connection, to a DatabaseMaintenance,
 * which runs six global checks and then twelve checks per file. The two early returns leave before
 * the FilterState is created and before the connection is closed.
 */
using System;
using System.Collections;
using System.Windows.Forms;

/// <summary>
/// 多合一反冲录入
/// </summary>
internal sealed class BatchProcessor3
{
    /// <summary>
    /// Every UI callback casts this to BatchProgressForm, so any other XtraForm throws
    /// InvalidCastException at the first update.
    /// </summary>
    private DevExpress.XtraEditors.XtraForm ownerForm;
    /// <summary>
    /// Shared with FieldValidator and DatabaseMaintenance. RunBatch closes it with Close5(true)
    /// only at the end of a run that passes both validator checks.
    /// </summary>
    private DatabaseConnection connection;
    //单据名
    private string fileName = string.Empty;
    private FilterState filterState = new FilterState();
    /// <summary>
    /// 构造函数
    /// </summary>
    public BatchProcessor3(DatabaseConnection connection, DevExpress.XtraEditors.XtraForm form, FilterState filter, string fileName)
    {
        this.ownerForm = form;
        this.filterState = filter;
        this.fileName = fileName;
        this.connection = connection;
    }
    /// <summary>
    /// 批量检查并处理文件
    /// </summary>
    public void RunBatch(ArrayList files)
    {
        // detail and status are reused for every message. The anonymous methods capture the
        // variables, not copies. Control.Invoke waits until the UI thread has run the delegate, so
        // each label shows the value set just before its Invoke.
        string detail = string.Empty;
        string status = string.Empty;
        int count = 0;

        // Counts checks that reported a positive count, not the sum of those counts. For example,
        // two files that each have three bad rows in one check add 2.
        int failedChecks = 0;
        double processed = 0;
        double total = 0;

        //初始化进度条
        total = files.Count;
        // The bar range becomes 0 to the file count. Five files give Maximum 5, and an empty list
        // gives 0 to 0.
        this.ownerForm.Invoke(new UiCallback(delegate
        {
            ((BatchProgressForm)this.ownerForm).JobProgressBar.Minimum = 0;
            ((BatchProgressForm)this.ownerForm).JobProgressBar.Maximum = Convert.ToInt32(total);
            ((BatchProgressForm)this.ownerForm).JobProgressBar.Value = 0;
        }));

        FieldValidator myReader = new FieldValidator(connection);
        //检测目录是否存在
        if (myReader.Commit(fileName) != 0)
        {
            // Any non-zero result from Commit stops the run before any file is examined, and only
            // StatusLabel is updated.
            status = StringTable.ains(1115408281);
            this.ownerForm.Invoke(new UiCallback(delegate
            {
                ((BatchProgressForm)this.ownerForm).StatusLabel.Text = status;
            }));
            return;
        }

        //检测标签软件范本是否存在
        string ld = string.Empty;
        if (myReader.ValidateComplete(out ld) != 0)
        {
            // The text returned through ld is appended to the failure message.
            status = StringTable.ains(1115408304) + ld;
            this.ownerForm.Invoke(new UiCallback(delegate
            {
                ((BatchProgressForm)this.ownerForm).StatusLabel.Text = status;
            }));
            return;
        }

        //正在初始化...
        detail = StringTable.ains(1115407433);
        this.ownerForm.Invoke(new UiCallback(delegate
        {
            ((BatchProgressForm)this.ownerForm).DetailEdit.Text = detail;
        }));

        //释放ALM
        myReader.Reset();
        // The validator is reset and dropped before a FilterState is built over the same fileName.
        myReader = null;

        // Open, Connect and Apply run in this order before the FilterState is passed to
        // DatabaseMaintenance. It is released only at the end of the method.
        FilterState dataReader = new FilterState(this.fileName);
        dataReader.Open(this.fileName);//检查权限
        dataReader.Connect();
        dataReader.Apply();

        DatabaseMaintenance exporter = new DatabaseMaintenance(connection, dataReader);

        string errStr = string.Empty;

        //商品门店权限
        detail = exporter.GetStatusMessage(AppSettings.OfficeCode, ((BatchProgressForm)this.ownerForm).DetailEdit.EditValue.ToString(), out count);
        // Only whether count is positive matters. The returned text is handled separately below.
        if (count > 0) { failedChecks++; }
        // Each non-empty message is appended after a fixed separator. errStr is never cleared, so
        // it gathers the messages from the global checks and from every file processed so far.
        if (!detail.Equals(string.Empty)) { errStr = errStr + StringTable.ains(1114674021) + detail; }

        //宝石剂型校验
        detail = exporter.ExecuteInitScript(out count);
        if (count > 0) { failedChecks++; }
        if (!detail.Equals(string.Empty)) { errStr = errStr + StringTable.ains(1114674021) + detail; }

        //贵金属成份检查
        detail = exporter.ExecuteSetupScript(out count);
        if (count > 0) { failedChecks++; }
        if (!detail.Equals(string.Empty)) { errStr = errStr + StringTable.ains(1114674021) + detail; }

        //主石成数检查
        detail = exporter.ExecuteCleanupScript(out count);
        if (count > 0) { failedChecks++; }
        if (!detail.Equals(string.Empty)) { errStr = errStr + StringTable.ains(1114674021) + detail; }

        //主石石重静态检查
        detail = exporter.ExecuteResetScript(out count);
        if (count > 0) { failedChecks++; }
        if (!detail.Equals(string.Empty)) { errStr = errStr + StringTable.ains(1114674021) + detail; }

        //配石颜色检查
        detail = exporter.ExecuteFinalizeScript(out count);
        if (count > 0) { failedChecks++; }
        if (!detail.Equals(string.Empty)) { errStr = errStr + StringTable.ains(1114674021) + detail; }

        //检测是否有错误信息
        if (errStr.Trim().Equals(string.Empty))
        {
            // After trimming, an empty errStr selects the success text. Otherwise a prefix is put
            // in front of all messages collected so far.
            detail = StringTable.ains(1115410330);
        }
        else
        {
            detail = StringTable.ains(1115409492) + errStr;
        }

        //显示检查结果
        this.ownerForm.Invoke(new UiCallback(delegate
        {
            ((BatchProgressForm)this.ownerForm).DetailEdit.Text = detail;
        }));

        //循环处理每个欲处理文件
        foreach (string file in files)
        {
            //宝石剂型校验
            detail = exporter.ExecuteDetailScript(file, out count);
            // Each file gets twelve checks in a fixed order. DetailEdit is updated after the ninth
            // and again after the twelfth.
            if (count > 0) { failedChecks++; }
            if (!detail.Equals(string.Empty)) { errStr = errStr + StringTable.ains(1114674021) + detail; }

            //宝石名称校验
            detail = exporter.ExecuteRecordScript(file, out count);
            if (count > 0) { failedChecks++; }
            if (!detail.Equals(string.Empty)) { errStr = errStr + StringTable.ains(1114674021) + detail; }

            //配石颜色检查
            detail = exporter.ExecuteDeleteScript(file, out count);
            if (count > 0) { failedChecks++; }
            if (!detail.Equals(string.Empty)) { errStr = errStr + StringTable.ains(1114674021) + detail; }

            //生成行号检查
            detail = exporter.ExecuteInsertScript(file, out count);
            if (count > 0) { failedChecks++; }
            if (!detail.Equals(string.Empty)) { errStr = errStr + StringTable.ains(1114674021) + detail; }

            //釆购成本生成检查
            detail = exporter.ExecuteSelectScript(file, out count);
            if (count > 0) { failedChecks++; }
            if (!detail.Equals(string.Empty)) { errStr = errStr + StringTable.ains(1114674021) + detail; }

            //商品分类检查
            detail = exporter.ExecuteArchiveScript(file, out count);
            if (count > 0) { failedChecks++; }
            if (!detail.Equals(string.Empty)) { errStr = errStr + StringTable.ains(1114674021) + detail; }

            //基本属性检查
            detail = exporter.ExecuteRestoreScript(file, out count);
            if (count > 0) { failedChecks++; }
            if (!detail.Equals(string.Empty)) { errStr = errStr + StringTable.ains(1114674021) + detail; }

            //款式编号检查
            detail = exporter.ExecuteFullRebuild(file, out count);
            if (count > 0) { failedChecks++; }
            if (!detail.Equals(string.Empty)) { errStr = errStr + StringTable.ains(1114674021) + detail; }

            //规格名称检查
            detail = exporter.ExecuteLockScript(file, out count);
            if (count > 0) { failedChecks++; }
            if (!detail.Equals(string.Empty)) { errStr = errStr + StringTable.ains(1114674021) + detail; }

            // errStr also holds messages from the global checks and earlier files, so one earlier
            // message makes every later file take the error branch.
            if (errStr.Trim().Equals(string.Empty))
            {
                detail = StringTable.ains(1115409492) + file + StringTable.ains(1115409339);
            }
            else
            {
                detail = StringTable.ains(1115409492) + errStr;
            }
            this.ownerForm.Invoke(new UiCallback(delegate
            {
                ((BatchProgressForm)this.ownerForm).DetailEdit.Text = detail;
            }));

            //起始数量检查
            detail = exporter.ExecuteConstraintScript(file, out count);
            if (count > 0) { failedChecks++; }
            if (!detail.Equals(string.Empty)) { errStr = errStr + StringTable.ains(1114674021) + detail; }

            //主石石重检查
            detail = exporter.ExecuteSynonymScript(file, out count);
            if (count > 0) { failedChecks++; }
            if (!detail.Equals(string.Empty)) { errStr = errStr + StringTable.ains(1114674021) + detail; }

            //配石石重检查
            detail = exporter.ExecuteFunctionScript(file, out count);
            if (count > 0) { failedChecks++; }
            if (!detail.Equals(string.Empty)) { errStr = errStr + StringTable.ains(1114674021) + detail; }

            if (errStr.Trim().Equals(string.Empty))
            {
                detail = StringTable.ains(1115408448) + file + StringTable.ains(1115409170);
            }
            else
            {
                detail = StringTable.ains(1115408448) + errStr;
            }
            this.ownerForm.Invoke(new UiCallback(delegate
            {
                ((BatchProgressForm)this.ownerForm).DetailEdit.Text = detail;
            }));

            // processed counts finished files from 1. After the third file the status reads a
            // prefix, 3, a separator, the file name, and then either the done text or all
            // collected messages.
            processed = processed + 1;
            if (errStr.Trim().Equals(string.Empty))
            {
                detail = StringTable.ains(1115407387) + processed.ToString() + StringTable.ains(1115407379) + file + StringTable.ains(1115407419);
            }
            else
            {
                detail = StringTable.ains(1115407387) + processed.ToString() + StringTable.ains(1115407379) + file + StringTable.ains(1115394276) + errStr;
            }
            this.ownerForm.Invoke(new UiCallback(delegate
            {
                ((BatchProgressForm)this.ownerForm).StatusLabel.Text = detail;
            }));
        }

        //出错检测
        if (failedChecks == 0)
        {
            // The write step depends only on failedChecks. A check that returns text with a zero
            // count adds to errStr but does not block the insert.
            status = StringTable.ains(1115408494);//正在对象化...

            RecordWriter3 writer = new RecordWriter3();
            // One insert command is built for all files together, with a single value set to true
            // and one condition per file.
            writer.Begin(RecordWriter3.BatchAction.Insert, StringTable.ains(1114747804));
            writer.SetValue(StringTable.ains(1114700156), true);
            int a = 0;
            foreach (string b in files)
            {
                // Every file except the last is joined by a separator, and the last gets an empty
                // string. For files A, B and C this gives A with separator, B with separator, then
                // C alone.
                if (a < files.Count - 1)//此乃去除最后一行回车符！
                {
                    writer.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), b, StringTable.ains(1115408967));
                    a = a + 1;
                }
                else if (a == files.Count - 1)
                {
                    writer.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), b, string.Empty);
                }
            }
            writer.EndCommand();

            string errTxt = string.Empty;

            // An empty or null errTxt counts as success. Otherwise errTxt replaces the status text
            // shown below.
            writer.Execute(out errTxt);
            writer = null;

            if (!string.IsNullOrEmpty(errTxt))
            {
                status = errTxt;
            }
            else
            {


            // fileName must contain the separator searched for here. If LastIndexOf returns -1,
            // Substring throws ArgumentOutOfRangeException.
            string smyFileName = this.fileName.Substring(0, this.fileName.LastIndexOf(StringTable.ains(1114673164)));
            UserSettings2 dsFrm = new UserSettings2();
            // Settings are loaded before the value is saved and then flushed, in that order.
            dsFrm.Load();
            dsFrm.SaveValue(StringTable.ains(1115407592), this.fileName);
            dsFrm.Flush();
            }

            this.ownerForm.Invoke(new UiCallback(delegate
            {
                ((BatchProgressForm)this.ownerForm).StatusLabel.Text = status;
            }));
        }
        else
        {
            status = StringTable.ains(1115409385);
        }

        //重置数据集
        files.Clear();

        // files has already been cleared at this point, so the caller's ArrayList is empty once
        // RunBatch returns. The bar is collapsed to 0 to 0.
        this.ownerForm.Invoke(new UiCallback(delegate
        {
            ((BatchProgressForm)this.ownerForm).JobProgressBar.Minimum = 0;
            ((BatchProgressForm)this.ownerForm).JobProgressBar.Maximum = 0;
            ((BatchProgressForm)this.ownerForm).JobProgressBar.Value = 0;
        }));
        dataReader.Release();
        dataReader = null;
        // The shared connection is closed here. Any later use needs it reopened.
        this.connection.Close5(true);
    }


    /// <summary>
    /// A parameterless delegate type lets the anonymous methods above be passed to Control.Invoke.
    /// </summary>
    private delegate void UiCallback();

}

namespace UrlChecker
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;
    using Microsoft.Win32;
    using System.IO;
    // Xml 
    using System.Xml;
    using System.Data;
    using System.Text;
    // PDF library;
    using iTextSharp.text.pdf;
    using iTextSharp.text;
    using System.Globalization;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinTabControl;
    public partial class Reports : Form
    {
      #region Variable

      /// <summary>
      /// Rebuilt in Reports_Load as the URLCHECKER DataSet that holds urlResultData and is the
      /// grid's first data source.
      /// </summary>
      DataSet dsResult = new DataSet();
      /// <summary>
      /// The URL this form reports on; a log line or fallback row is kept only when its second
      /// field equals this string exactly, case included.
      /// </summary>
      string url = "";
      /// <summary>
      /// Sorted DefaultView of urlResultData, set by load; invoke and BindGrid bind a ToTable copy
      /// of it rather than the table itself.
      /// </summary>
      DataView view;
      /// <summary>
      /// Sorted DefaultView of urlFilterData, set by each status filter, the search and the
      /// date-range result before BindFilterGrid takes a copy of it.
      /// </summary>
      DataView Filterview;
      /// <summary>
      /// Copy of the DataSet passed to the constructor; load reads it only when the day folders
      /// yielded no rows for url.
      /// </summary>
      DataSet dresult = new DataSet();
      /// <summary>
      /// Every row found for url, in the Status Code, Status, Datetime schema. The load worker and
      /// the date-range scan fill it, and the filters select from it.
      /// </summary>
      DataTable urlResultData;
      /// <summary>
      /// Rows of the last filter, search or date-range scan. While it has rows, the XML and PDF
      /// exports and updatechart use it in place of urlResultData; All and Clear empty it to go
      /// back.
      /// </summary>
      DataTable urlFilterData;
      string dayFolder;
      /// <summary>
      /// Captured when the form is built; getresult counts day folders back from this moment, so
      /// day 0 stays the construction day even after midnight passes.
      /// </summary>
      DateTime dt = DateTime.Now;
      string input;
      string fontsize;
      DataTable urlCustomizeData;
      /// <summary>
      /// Chart currently on the form; chart() replaces it, so callers remove the old one from
      /// Controls first.
      /// </summary>
      Chart xChart = new Chart();
      private delegate void grdinvoke(System.Windows.Forms.Control grid);
      /// <summary>
      /// Runs load off the UI thread. Cancellation support is switched on only in
      /// Reports_FormClosing.
      /// </summary>
      private BackgroundWorker pageload = new BackgroundWorker();
      int pageSize = 10; public int PageSize { get { return pageSize; } set { pageSize = value; } }
      private ContextMenu contextMenuForColumn1 = new ContextMenu();
      private ContextMenu contextMenuForColumn2 = new ContextMenu();
      private ContextMenu contextMenuForColumn3 = new ContextMenu();
      private ArrayList myWorkers = new ArrayList();

      /// <summary>
      /// Rows taken by getresult, checked against NoofRecords. getsadvanceresult also increments
      /// it, and the filters and the date-range completion set it back to zero.
      /// </summary>
      int counter = 0;
      int missingDayFolders = 0;
      /// <summary>
      /// Status tallies for the chart. getresultpercentage and getFilterpercentage add to them
      /// without zeroing, so callers reset all four first.
      /// </summary>
      int success = 0;
      int error = 0;
      int notfound = 0;
      int other = 0;
      /// <summary>
      /// Stop flag for both scan loops. getresult sets it at the row cap or after too many missing
      /// folders, and verify_DoWork sets it past the To date; only btngetreport_Click clears it.
      /// </summary>
      bool completed;
      /// <summary>
      /// Set by load when neither the logs nor the fallback DataSet gave rows, so the completion
      /// handler shows No Records Found.
      /// </summary>
      bool noRecords;


      /// <summary>
      /// Root folder of the dated log folders, read from the saveLogslocation option on load and
      /// again on each date-range request.
      /// </summary>
      string savepath;
      string filepath;
      int day;
      /// <summary>
      /// Row cap from the showrecords option; getresult stops adding rows once counter reaches it.
      /// </summary>
      int NoofRecords;
      /// <summary>
      /// Whole-number percentages from calcuatepercentage; the chart slices are drawn from these.
      /// </summary>
      int successpercent;
      int errorpercent;
      int otherpercent;
      int notfoundpercent;
      /// <summary>
      /// Midnight of the chosen From and To days, set by getfromdate and gettodate; verify_DoWork
      /// scans every day between them inclusive.
      /// </summary>
      DateTime fromvalue;
      DateTime tovalue;
      /// <summary>
      /// Day being scanned by verify_DoWork.
      /// </summary>
      DateTime repdate;
     #endregion
     #region Method
     // Used to Create the Form Reports
      public Reports(string strurl,DataSet dsresult )
      {
          // On a null dsresult, Copy throws before InitializeComponent runs and the empty catch
          // hides it, leaving the form without its controls.
          try
          {
              Application.EnableVisualStyles();
              url = strurl;
              // Copy takes both schema and rows, so later changes to the caller's DataSet do not
              // reach the fallback rows that load reads.
              dresult = dsresult.Copy();
              InitializeComponent();

          }
          catch (Exception)
          {
          }
      }
      // Document load event
      private void Reports_Load(object sender, EventArgs e)
      {
          try
          {
              input = "ALL";
              lblLoading.Visible = false;
              dsResult = new DataSet();
              dsResult.Locale = CultureInfo.InvariantCulture;
              dsResult.DataSetName = "URLCHECKER";
              dataGridView1.Visible = true;
              // Create result  datatable for grid.
              CreateResultTableStructure();
              // Bind result data table to result dataset
              dsResult.Tables.Add(urlResultData);

              // The grid stays hidden until data arrives; invoke or the completion handler makes
              // it visible.
              dataGridView1.Visible = false;
              // Bind the dataset to the grid
              dataGridView1.DataSource = dsResult;
              // Bind the predefined Layout
              dataGridView1.DataBind();

              // Columns 0, 1 and 2 exist only because the binding above built them from
              // urlResultData. They are Status Code, Status and Datetime, given widths of 45, 140
              // and 75.
              this.dataGridView1.DisplayLayout.Bands[0].Columns[0].Header.Appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
              this.dataGridView1.DisplayLayout.Bands[0].Columns[0].Header.Appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
              this.dataGridView1.DisplayLayout.Bands[0].Columns[0].Width = 45;
              this.dataGridView1.DisplayLayout.Bands[0].Columns[0].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

              this.dataGridView1.DisplayLayout.Bands[0].Columns[1].Header.Appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
              this.dataGridView1.DisplayLayout.Bands[0].Columns[1].Header.Appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
              this.dataGridView1.DisplayLayout.Bands[0].Columns[1].Width = 140;
              this.dataGridView1.DisplayLayout.Bands[0].Columns[1].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

              this.dataGridView1.DisplayLayout.Bands[0].Columns[2].Header.Appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
              this.dataGridView1.DisplayLayout.Bands[0].Columns[2].Header.Appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
              this.dataGridView1.DisplayLayout.Bands[0].Columns[2].Width = 75;
              this.dataGridView1.DisplayLayout.Bands[0].Columns[2].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
              dataGridView1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
              // urlFilterData must exist before any filter, search or export runs; the toolbar and
              // search are enabled only after the worker started below finishes, by which time
              // these tables are built.
              CreateCustomizeTableStructure();
              CreateFilterTableStructure();
              label1.Text = "URL: " + url;
              // A zero height in MaximumSize means no height limit, so with AutoSize a long URL
              // wraps at 925 pixels and the label grows downward.
              label1.MaximumSize = new System.Drawing.Size(925, 0);
              label1.AutoSize = true;
              // Moves From back 10 days from its default of now. The change raises ValueChanged,
              // so getfromdate runs and sets fromvalue here.
              dateTimePicker1.Value = dateTimePicker1.Value.AddDays(-10);
              
              // If the options file or any of its three nodes is missing, an exception goes to the
              // catch below before the worker starts, so the grid stays hidden and no scan runs.
              string path = System.Environment.GetEnvironmentVariable("appdata") + "\\Welmetix.com\\URLChecker 3.0\\v3.0\\" + "Options.xml";
              XmlDocument xDoc = new XmlDocument();
              xDoc.Load(path);
              XmlNode nodesavelog = xDoc.SelectSingleNode("/Options/saveLogslocation");
              savepath = nodesavelog.InnerText;
              XmlNode shownode = xDoc.SelectSingleNode("/Options/showrecords");
              // Convert.ToInt32 throws on empty or non-numeric text, which also ends the load
              // early through the catch.
              NoofRecords = Convert.ToInt32(shownode.InnerText);

              XmlNode font = xDoc.SelectSingleNode("/Options/fontsize");
              fontsize = font.InnerText;
              // An empty fontsize keeps the designer's row font; float.Parse reads the text in the
              // current culture.
              if (!string.IsNullOrEmpty(fontsize))
              {
                  this.dataGridView1.DisplayLayout.Bands[0].Override.RowAppearance.FontData.SizeInPoints = float.Parse(fontsize);
              }

              // Load fires once per form, so these handlers are attached once and this scan runs
              // once; later reports go through the date-range worker.
              pageload.DoWork += new DoWorkEventHandler(load_DoWork);
              pageload.RunWorkerCompleted += new RunWorkerCompletedEventHandler(load_RunWorkerCompleted);
              pageload.RunWorkerAsync();
              // The controls stay disabled until load_RunWorkerCompleted, so no filter, search,
              // export or date-range scan reads urlResultData while the worker is filling it.
              groupBox1.Enabled = false;
              btnSearch.Enabled = false;
              lblLoading.Text = "Processing Please Wait...";
              lblLoading.Visible = true;
              txtSearch.Enabled = false;
              ultraToolbarsManager1.Enabled = false;
             
          }
          catch (Exception ex)
          {
              EUrlChecker.WriteToErrorFile(ex.ToString());
          }

      }
      // Method for getting the report and adding the values to the grid
        private void load()
        {
            try
            {
                // Day 0 is the folder for the day dt holds; each further call looks one day
                // earlier.
                day = 0;
                getresult(savepath,day);
                // If savepath is empty or its folders hold no matching rows, this loop runs until
                // missingDayFolders passes 500. That is about 501 days of probing that finds nothing.
                while (!completed)
                {
                    // Each pass reads one earlier day folder. completed turns true when a .txt
                    // file is reached with counter already at NoofRecords. For example, with a cap
                    // of 3 and 5 matching lines in the first file, rows stop at 3, and the next
                    // .txt file, in that folder or an earlier one, ends the loop.
                    day = day + 1;
                    getresult(savepath, day);
                }

                // The loop exits only with completed set, so this branch runs whenever the try
                // gets this far; an exception inside getresult is swallowed there and does not end
                // the loop.
                if (completed)
                {
                    view = urlResultData.DefaultView;
                    // Datetime is a string column, so this order compares text, not dates;
                    // descending puts text starting with 9 above text starting with 1.
                    view.Sort = "Datetime DESC";

                    // This runs on the worker thread, so invoke hands every grid change to the UI
                    // thread through Control.Invoke.
                    invoke(dataGridView1);
                }
                // The grid shows the rows of urlResultData, which are counted here instead of
                // reading the grid from the worker thread, so the fallback below runs whenever the
                // log files gave no rows.
                if (urlResultData.Rows.Count <= 0)
                {
                    // Reached only when no log line matched; the constructor's DataSet is the last
                    // source before the form reports no records.
                    if (dresult.Tables.Count > 0)
                    {
                        if (urlResultData.Rows.Count > 0)
                        {
                            // Clear the datatable.
                            urlResultData.Rows.Clear();
                        }
                        // Each fallback table is read by column position, as getvaluefromdatatable
                        // shows, and no NoofRecords cap applies to these rows.
                        foreach (DataTable table in dresult.Tables)
                        {
                            getvaluefromdatatable(table);
                        }
                        view = urlResultData.DefaultView;
                        view.Sort = "Datetime DESC";
                        invoke(dataGridView1);
                    }
                    else
                    {
                       

                        noRecords = true;
                    }
                }
            }
            catch (Exception)
            {

            }

        }

        private void load_DoWork(object sender,DoWorkEventArgs e)
        {
            try
            {
                load();
                // Cancellation is checked only after load returns, so closing the form does not
                // shorten the scan; it only marks the result as cancelled.
                if (pageload.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
            }
            catch (Exception)
            {
            }
        }

        private void load_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                 
                // load_DoWork catches every exception, so e.Error stays null, and Cancelled is
                // true only after Reports_FormClosing asked to cancel. Either early return leaves
                // the controls disabled.
                if (e.Error != null)
                {
                    return;
                }
                if (e.Cancelled)
                {
                    return;
                }
                lblLoading.Visible = false;
                groupBox1.Enabled = true;
                btnSearch.Enabled = true;
                txtSearch.Enabled = true;
                ultraToolbarsManager1.Enabled = true;
                // This counts the grid's bound rows, which invoke set to the sorted copy. The
                // tallies are zeroed because getresultpercentage adds to them.
                if (dataGridView1.Rows.Count > 0)
                {
                    dataGridView1.Visible = true;
                    success = 0;
                    notfound = 0;
                    error = 0;
                    other = 0;
                    successpercent = 0;
                    errorpercent = 0;
                    notfoundpercent = 0;
                    otherpercent = 0;
                    // Without removing the old chart, each call to chart would add another chart
                    // control to the form.
                    Controls.Remove(xChart);
                    getresultpercentage();
                    chart(successpercent,errorpercent, notfoundpercent, otherpercent);
                }
                else
                {
                    // With an empty grid, updatechart draws a chart from zeroed counts and the
                    // grid is hidden behind the No Records Found text.
                    updatechart();
                    this.dataGridView1.Visible = false;
                    lblLoading.Text = "No Records Found";
                    lblLoading.Visible = true;
                }
                // noRecords is set only when the log scan found nothing and the fallback DataSet
                // has no tables.
                if (noRecords)
                {
                    this.dataGridView1.Visible = false;
                    lblLoading.Text = "No Records Found";
                    lblLoading.Visible = true;
                    updatechart();
                }

            }
            catch (Exception)
            {
            }
        }

        // Method for get Report from the saved txt file and adding it into the grid
      private void getresult(string savepath,int day)
      {
         try
         {

             // The folder name is the day's short date in the current culture with slashes turned
             // to dashes, so an M/d/yyyy pattern gives M-d-yyyy; logs saved under another date
             // format are not found.
             dayFolder = dt.AddDays(-day).ToShortDateString();
             dayFolder = dayFolder.Replace('/', '-');
             // Only the parameter changes here; the savepath field keeps the root for the next
             // day.
             savepath = savepath + "\\" + dayFolder;
            
             // A folder that exists but holds no matching lines does not count toward
             // missingDayFolders.
             if (Directory.Exists(savepath))
             {
                 
                string contents = "";
                 // Files are read in the order Directory.GetFiles returns them, so which file
                 // fills the cap first depends on the file system.
                 string[] f = Directory.GetFiles(savepath);
                foreach (string path in f)
                {
                  
                    FileInfo fi = new FileInfo(path);
                    // The comparison is exact and case-sensitive, so only files ending in
                    // lower-case .txt are read.
                    if (fi.Extension == ".txt")
                    {
                        StreamReader sr = new StreamReader(path);
                        contents += sr.ReadToEnd();
                        sr.Close();
                        try
                        {
                            filepath=savepath + "\\" + fi.Name.ToString();
                            // The cap is checked per file: a file reached with counter at
                            // NoofRecords ends the scan instead of being read.
                            if (counter < NoofRecords)
                            {
                                StreamReader filereading = new StreamReader(filepath);
                                string st;
                                while ((st = filereading.ReadLine()) != null)
                                {
                                    string[] stringSeparators = new string[] { "***" };
                                    // Each line is split on "***", with empty pieces dropped.
                                    // Field 1 must equal url, and fields 2, 3 and 4 become Status
                                    // Code, Status and Datetime. A line with fewer than five pieces
                                    // is passed over.
                                    String[] split = st.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries);
                                    if (split.Length > 4)
                                    {
                                        // This counter check stops adding rows mid-file once the
                                        // cap is reached, but the rest of that file is still read
                                        // line by line.
                                        if (split[1].ToString() == url && counter < NoofRecords && (split[2].ToString() != "") && (split[3].ToString() != "") && (split[4].ToString() != ""))
                                        {

                                            DataRow newRow = urlResultData.NewRow();
                                            newRow["Status Code"] = split[2];
                                            newRow["Status"] = split[3];
                                            newRow["Datetime"] = split[4];
                                            urlResultData.Rows.Add(newRow);
                                            counter++;
                                        }
                                    }
                                }
                                filereading.Close();

                            }
                            else
                            {
                                completed = true;
                            }



                        }
                        catch (Exception)
                        {

                        }

                    }


                   }
               
             }
             else
             {
                 // missingDayFolders counts missing day folders in total and is never reset, so the 500-day
                 // cutoff applies only to the first load.
                 missingDayFolders++;
                 // Greater than 500 means the 501st missing folder stops the scan.
                 if (missingDayFolders > 500)
                 {
                     completed = true;

                 }
             }


         }
         catch (Exception)
         {
         }
      }
      // Method for get Report from the datatable and adding it into the grid
      private void getvaluefromdatatable(DataTable dtable)
      {
          try
          {
              // Columns are read by position: index 1 must equal url, and indexes 2, 3 and 4
              // become Status Code, Status and Datetime, the same layout as the pieces of a log
              // line.
              for (int i = 0; i < dtable.Rows.Count; i++)
              {
                  // DBNull cells give empty text through ToString and so fail these checks. A
                  // table with fewer than five columns throws, and the empty catch ends that table
                  // with the rows already added kept.
                  if (dtable.Rows[i][1].ToString() == url && (dtable.Rows[i][2].ToString() != "") && (dtable.Rows[i][3].ToString() != "") && (dtable.Rows[i][4].ToString() != ""))
                  {
                      DataRow newRow = urlResultData.NewRow();
                      newRow["Status Code"] = dtable.Rows[i][2].ToString();
                      newRow["Status"] = dtable.Rows[i][3].ToString();
                      newRow["Datetime"] = dtable.Rows[i][4].ToString();
                      urlResultData.Rows.Add(newRow);
                  }
              }
          }
          catch (Exception)
          {
          }
      }
      // Create Dataset for Result Table with the predfined columns
      // Status Code
      // Status
      // Datetime
      private void CreateResultTableStructure()
      {
          // Column order fixes the indexes used in Reports_Load and matches the three PDF column
          // widths in CreatePages. The Datetime default of empty text means a new row never holds
          // DBNull in that column.
          urlResultData = new DataTable("RESULT");
          DataColumn column;

          column = new DataColumn();
          column.DataType = System.Type.GetType("System.String");
          column.ColumnName = "Status Code";
          urlResultData.Columns.Add(column);

          column = new DataColumn();
          column.DataType = System.Type.GetType("System.String");
          column.ColumnName = "Status";
          urlResultData.Columns.Add(column);

          column = new DataColumn();
          column.DataType = System.Type.GetType("System.String");
          column.DefaultValue = "";
          column.ColumnName = "Datetime";
          urlResultData.Columns.Add(column);

      }
      // Create Dataset for Filter Data Table with the predefined columns
      // Status Code
      // Status
      // Datetime
      private void CreateFilterTableStructure()
      {
          // Same name and columns as urlResultData, so ImportRow copies values across by column
          // name and the XML row element is RESULT whichever table is exported.
          urlFilterData = new DataTable("RESULT");
          DataColumn column;

          column = new DataColumn();
          column.DataType = System.Type.GetType("System.String");
          column.ColumnName = "Status Code";
          urlFilterData.Columns.Add(column);

          column = new DataColumn();
          column.DataType = System.Type.GetType("System.String");
          column.ColumnName = "Status";
          urlFilterData.Columns.Add(column);

          column = new DataColumn();
          column.DataType = System.Type.GetType("System.String");
          column.DefaultValue = "";
          column.ColumnName = "Datetime";
          urlFilterData.Columns.Add(column);

      }

      // Create Dataset for Customize Data Table with the predefined columns
      // Status Code
      // Status
      // Datetime
      private void CreateCustomizeTableStructure()
      {
          // Same three-column schema as the result and filter tables.
          urlCustomizeData = new DataTable("RESULT");
          DataColumn column;

          column = new DataColumn();
          column.DataType = System.Type.GetType("System.String");
          column.ColumnName = "Status Code";
          urlCustomizeData.Columns.Add(column);

          column = new DataColumn();
          column.DataType = System.Type.GetType("System.String");
          column.ColumnName = "Status";
          urlCustomizeData.Columns.Add(column);

          column = new DataColumn();
          column.DataType = System.Type.GetType("System.String");
          column.DefaultValue = "";
          column.ColumnName = "Datetime";
          urlCustomizeData.Columns.Add(column);

      }
      // Method for chart  for pie diagram
      private void chart(int success, int error, int notfount,int oth)
      {
          try
          {
              // A fresh Chart, 300 by 140, is placed left of the Customize box above the grid, and
              // its slices are added in OK, Not Found, Error order.
              xChart = new Chart();
              xChart.Width = 300;
              xChart.Height = 140;
              xChart.Location = new Point(35, 132);
              xChart.ChartTitle("Validation Results");
              xChart.AddItem(new ChartItem("OK", success, BarColor.Green));
              xChart.AddItem(new ChartItem("Not Found", notfount, BarColor.Black));
              xChart.AddItem(new ChartItem("Error", error, BarColor.Red));
              // The chart joins the form's Controls, so a caller that skips
              // Controls.Remove(xChart) leaves the previous chart on the form as well.
              this.Controls.Add(xChart);
          }
          catch
          {
              
              
          }
      }
      // Method for invoking the grid as invoked only once and grid is not change continously
        // causing deadlock and hanging after first bind
      private void invoke(Control grid)
      {
          try
          {
              // ToTable produces a detached copy, rows in view.Sort order, that the grid binds to.
              DataTable dt = view.ToTable();
              // With no rows the grid is only hidden; its DataSource is left as it was.
              if (dt.Rows.Count > 0)
              {
                  // Control.Invoke blocks the worker until the UI thread has run the delegate, so
                  // the grid is visible before the new source is set.
                  this.dataGridView1.Invoke(new MethodInvoker(delegate
                  {
                      this.dataGridView1.Visible = true;

                  }));

                  // The BindingSource is built on the worker thread but assigned to the grid on
                  // the UI thread.
                  BindingSource BindSource = new BindingSource();
                  BindSource.DataSource = dt;
                  dataGridView1.Invoke(new MethodInvoker(delegate
                  {
                      dataGridView1.DataSource = BindSource;

                  }));

              }
              else
              {
                  this.dataGridView1.Invoke(new MethodInvoker(delegate
                  {
                      this.dataGridView1.Visible = false;

                  }));
              }
          }
          catch (Exception)
          {
          }
      }
      // BInd Grid method
      // Bind the Filter datatable to the grid
      public void BindGrid()
      {
          try
          {
              // Runs on the UI thread. view is set only by load, so before that a
              // NullReferenceException reaches the catch and is logged.
              DataTable dt = view.ToTable();
              if (dt.Rows.Count > 0)
              {
                  dataGridView1.Visible = true;
                  
                  BindingSource BindSource = new BindingSource();
                  BindSource.DataSource = dt;
                  dataGridView1.DataSource = BindSource;
              }
              else
              {
                  // An empty source is still bound here, so the grid's Rows.Count drops to zero;
                  // Clear relies on that for updatechart to draw the empty chart.
                  dataGridView1.Visible = false;
                  dataGridView1.DataSource = new BindingSource(dt, "");
              
              }

          }
          catch (Exception ex)
          {
              EUrlChecker.WriteToErrorFile(ex.ToString());
          }
      
      }

      // Bind Filter Data Table
      private void BindFilterGrid()
      {
          try
          {
              // Filterview must already have been set by the caller.
              DataTable dt = Filterview.ToTable();
              if (dt.Rows.Count > 0)
              {
                  dataGridView1.Visible = true;

                  BindingSource BindSource = new BindingSource();
                  BindSource.DataSource = dt;
                  dataGridView1.DataSource = BindSource;
              }
              else
              {
                  // Unlike BindGrid, an empty filter result only hides the grid and keeps its
                  // previous DataSource, so Rows.Count and the exports that read the grid still
                  // see the earlier rows.
                  dataGridView1.Visible = false;

              }

          }
          catch (Exception ex)
          {
              EUrlChecker.WriteToErrorFile(ex.ToString());
          }

      }
      // Get Data to Row
      private void GetNewRow(ref DataRow newRow, DataRow source)
      {
          // Copies by the names of urlResultData's columns, so source must have a column of each
          // name or the indexer throws.
          foreach (DataColumn column in urlResultData.Columns)
          {
              newRow[column.ColumnName] = source[column.ColumnName];
          }

      }
      // Get Result for finding the percentage in all the records
      private void getresultpercentage()
      {
          try
          {
              // An empty table leaves every percentage as the caller set it, which also keeps
              // calcuatepercentage from dividing by zero.
              if (urlResultData.Rows.Count > 0)
              {
                  for (int i = 0; i < urlResultData.Rows.Count; i++)
                  {
                      // Codes are compared as text: "200" counts as success, "404" as not found,
                      // and every other value, blank included, as error, so other stays at
                      // whatever the caller set.
                      if (urlResultData.Rows[i]["Status Code"].ToString() == "200")
                      {

                          success = success + 1;
                      }
                      else if (urlResultData.Rows[i]["Status Code"].ToString() == "404")
                      {
                          notfound = notfound + 1;
                      }
                      else
                      {
                          error = error + 1;

                      }

                  }

                  // For example, 8 rows with six 200, one 404 and one 500 give 75, 12 and 12,
                  // since 12.5 rounds to even.
                  successpercent = calcuatepercentage(success, urlResultData.Rows.Count);
                  errorpercent = calcuatepercentage(error, urlResultData.Rows.Count);
                  notfoundpercent = calcuatepercentage(notfound, urlResultData.Rows.Count);
                  otherpercent = calcuatepercentage(other, urlResultData.Rows.Count);
              }
          }
          catch (Exception)
          {

          }
      }
      // Get Result for finding the percentage in filter
      private void getFilterpercentage()
      {
          try
          {
              // Same tally as getresultpercentage but over urlFilterData, which updatechart uses
              // after a search or a date-range result.
              if (urlFilterData.Rows.Count > 0)
              {
                  for (int i = 0; i < urlFilterData.Rows.Count; i++)
                  {
                      if (urlFilterData.Rows[i]["Status Code"].ToString() == "200")
                      {

                          success = success + 1;
                      }
                      else if (urlFilterData.Rows[i]["Status Code"].ToString() == "404")
                      {
                          notfound = notfound + 1;
                      }
                      else
                      {
                          error = error + 1;

                      }

                  }

                  successpercent = calcuatepercentage(success, urlFilterData.Rows.Count);
                  errorpercent = calcuatepercentage(error, urlFilterData.Rows.Count);
                  notfoundpercent = calcuatepercentage(notfound, urlFilterData.Rows.Count);
                  otherpercent = calcuatepercentage(other, urlFilterData.Rows.Count);
              }
          }
          catch (Exception)
          {

          }
      }
      // Gets the percentage
      private int calcuatepercentage(int res,int total)
      {
          // Callers pass a total above zero; with zero, 0/0 is NaN and Convert.ToInt32 throws.
          double percent=(double)res/(double)total;
          // Convert.ToInt32 rounds half to even, so 12.5 becomes 12 and 37.5 becomes 38; the four
          // percentages need not add up to 100.
          res = Convert.ToInt32(percent * 100);
          return res;
      }
      // Gets Column Data for Chart
      private DataTable GetColumnData(int success, int error, int notfount,int oth)
      {
          // The collection initializers call Columns.Add(name, type) and Rows.Add(values), giving
          // four label-and-count rows in Found, NotFound, Error, Other order.
          DataTable d = new DataTable()
          {
              Columns = { { "Series Labels", typeof(string) }, { "Result", typeof(int) } },
              Rows = { { "Found", success }, { "NotFound", notfount }, { "Error", error }, { "Other", oth } }
          };
          return d;
      }
        // Toolbar Events
      private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
      {
          // Keys are upper-cased with the invariant culture, so 'Export XML' arrives as EXPORT XML
          // and 'NotFound' as NOTFOUND; these must match the case labels below.
          string toolKey = e.Tool.Key.ToUpper(CultureInfo.InvariantCulture);
          ProcessUserMenuChoices(toolKey);


      }
      // Uses to process the toolbar events
      private void ProcessUserMenuChoices(string strKey)
      {
          // A key with no case, such as the Options and Export menus themselves, falls through and
          // does nothing.
          switch (strKey)
          {
              case "COPY":
                  this.Copy();
                  break;
              case "EXPORTTEXT":
                  this.Exporttext();
                  break;
              case "EXPORT XML":
                  this.Exportxml();
                  break;
              case "EXPORTHTML":
                  this.Exporthtml();
                  break;
              case "EXPORTPDF":
                  this.Exportpdf();
                  break;
              case "ALL":
                  this.All();
                  break;
              case "OK":
                  this.Ok();
                  break;
              case "NOTFOUND":
                  this.Notfound();
                  break;
              case "ERROR":

                  this.errorreport();
                  break;
              case "OPENLOGS":

                  this.openlogs();
                  break;
              case "CLEAR":

                  this.Clear();
                  break;
                  
          }
      }
       // Copy the rows in the grid to system clipboard
      private void Copy()
      {
          try
          {

              // With a selection, each selected row's cells are joined by commas: a middle empty
              // cell keeps its comma, and the last column is added only when not empty. For
              // example, 200, empty, T gives 200,,T; followed by a newline.
              if (this.dataGridView1.Selected.Rows.Count > 0)
              {
                  string strcopytext = "";
                  foreach (UltraGridRow row in this.dataGridView1.Selected.Rows)
                  {
                      int i = 0;
                      foreach (UltraGridColumn column in this.dataGridView1.DisplayLayout.Bands[0].Columns)
                      {
                          i++;
                          if (i == this.dataGridView1.DisplayLayout.Bands[0].Columns.Count)
                          {
                              if (this.dataGridView1.Rows[row.Index].GetCellValue(column).ToString() != "")
                              {
                                  strcopytext += this.dataGridView1.Rows[row.Index].GetCellValue(column).ToString();
                              }

                          }
                          else
                          {

                              strcopytext = strcopytext + this.dataGridView1.Rows[row.Index].GetCellValue(column).ToString() + ",";

                          }
                      }

                      strcopytext = strcopytext + ";";
                      strcopytext = strcopytext + System.Environment.NewLine;
                  }

                  Clipboard.SetDataObject(strcopytext);
              }
              else
              {
                  // With no selection, every row is selected first, so the grid shows what was
                  // copied, and then all rows are copied.
                  this.dataGridView1.Selected.Rows.AddRange((UltraGridRow[])this.dataGridView1.Rows.All);

                  string strcopytext = "";
                  foreach (UltraGridRow row in this.dataGridView1.Rows)
                  {
                      int i = 0;
                      foreach (UltraGridColumn column in this.dataGridView1.DisplayLayout.Bands[0].Columns)
                      {
                          i++;
                          if (i == this.dataGridView1.DisplayLayout.Bands[0].Columns.Count)
                          {
                              if (this.dataGridView1.Rows[row.Index].GetCellValue(column).ToString() != "")
                              {
                                  strcopytext += this.dataGridView1.Rows[row.Index].GetCellValue(column).ToString();
                              }

                          }
                          else
                          {
                              // Here empty cells are dropped with their commas and a trailing
                              // comma is cut, so 200, empty, T gives 200,T; unlike the selected
                              // path.
                              if (this.dataGridView1.Rows[row.Index].GetCellValue(column).ToString() != "")
                              {
                                  strcopytext = strcopytext + this.dataGridView1.Rows[row.Index].GetCellValue(column).ToString() + ",";
                              }

                          }

                      }
                      char lastchar = strcopytext[strcopytext.Length - 1];
                      if (lastchar == ',')
                      {
                          strcopytext = strcopytext.Remove(strcopytext.Length - 1, 1);
                      }
                      strcopytext = strcopytext + ";";
                      strcopytext = strcopytext + System.Environment.NewLine;
                  }

                  Clipboard.SetDataObject(strcopytext);

              }

          }
          catch (Exception ex)
          {
              // This failure is written only to the activity console, not to the error file.
              EUrlChecker.WriteToActivityConsole("Error in copy", "Could not copy the report URL's");
          }
      }
        // Export text
      private void Exporttext()
      {
          try
          {
              // The text export reads the grid, so it holds whatever the last bind showed,
              // filtered or not.
              StringBuilder X_Text = new StringBuilder();
              X_Text.Append("Welmetix.com URL Checker 3.0");
              X_Text.Append(Environment.NewLine);
              X_Text.Append(Environment.NewLine);

              X_Text.Append(label1.Text);
              X_Text.Append(Environment.NewLine);
              X_Text.Append(Environment.NewLine);

              X_Text.Append("Status,");
              X_Text.Append("Comments,");
              X_Text.Append("Datetime");
              X_Text.Append(Environment.NewLine);
              X_Text.Append(Environment.NewLine);

              foreach (UltraGridRow row in this.dataGridView1.Rows)
              {
                  foreach (UltraGridColumn column in this.dataGridView1.DisplayLayout.Bands[0].Columns)
                  {
                      // Each row's non-empty cells are joined by spaces, followed by a blank line.
                      if (this.dataGridView1.Rows[row.Index].GetCellValue(column).ToString() != "")
                      {
                          X_Text.Append(this.dataGridView1.Rows[row.Index].GetCellValue(column).ToString() + " ");
                      }
                  }

                  X_Text.Append(Environment.NewLine);
                  X_Text.Append(Environment.NewLine);

              }
              SaveFileDialog L_SaveFileDialog = new SaveFileDialog();
              L_SaveFileDialog.Title = "Save Text File As...";
              L_SaveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
              L_SaveFileDialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
              L_SaveFileDialog.FilterIndex = 1;
              // Cancelling the dialog writes nothing and logs nothing.
              if (L_SaveFileDialog.ShowDialog() == DialogResult.OK)
              {
                  // StreamWriter with a path creates or overwrites the file, and the using block
                  // flushes and closes it before the file is handed to OpenWithDesktop.
                  using (System.IO.StreamWriter L_StreamWriter = new System.IO.StreamWriter(L_SaveFileDialog.FileName))
                  {
                      L_StreamWriter.Write(X_Text.ToString());
                  }
                  EUrlChecker.WriteToActivityConsole("Export to TEXT", "Exported TEXT report to - " + L_SaveFileDialog.FileName);
                  Utilities.OpenWithDesktop(L_SaveFileDialog.FileName);
              }

          }
          catch (Exception ex)
          {
              EUrlChecker.WriteToActivityConsole("Export to TEXT", "Could not export the report as text file");
              EUrlChecker.WriteToErrorFile(ex.ToString());

          }
      }
        // Export xml
      private void Exportxml()
      {
          try
          {
              DataTable dt;
              // Unlike the text and HTML exports, XML reads the tables: the filter table while it
              // has rows, otherwise every result, in table order rather than the grid's sorted
              // order.
              if (urlFilterData.Rows.Count > 0)
              {
                  dt = urlFilterData;
              }
              else 
              {
                  dt = urlResultData;
              }
              SaveFileDialog L_objSaveFileDialog = new SaveFileDialog();
              L_objSaveFileDialog.Title = "Save XML File As...";
              L_objSaveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
              L_objSaveFileDialog.Filter = "Xml files (*.xml)|*.xml|All files (*.*)|*.*";
              L_objSaveFileDialog.FilterIndex = 1;
              if (L_objSaveFileDialog.ShowDialog() == DialogResult.OK)
              {
                  using (FileStream L_objFileStream = new FileStream(L_objSaveFileDialog.FileName, FileMode.Create))
                  {
                      StreamWriter L_Writer = new StreamWriter(L_objFileStream);

                      // The declaration names utf-8, which matches StreamWriter's default
                      // encoding.
                      L_Writer.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                      L_Writer.WriteLine("<Reports>");
                      // SecurityElement.Escape replaces the five XML special characters, so a URL
                      // holding & or < stays well-formed.
                      L_Writer.WriteLine("<URL>" + System.Security.SecurityElement.Escape(url) + "</URL>");
                      foreach (DataRow row in dt.Rows)
                      {
                          // The table name "RESULT" becomes the element for each row. "Status
                          // Code" is renamed because XML element names cannot contain spaces. Cell
                          // text is escaped.
                          L_Writer.WriteLine("<" + dt.TableName + ">");
                          foreach (DataColumn column in dt.Columns)
                          {
                              String L_Value = "<" + column.ColumnName + "/>";
                              String ColumnName = column.ColumnName;
                              if (ColumnName == "Status Code")
                              {
                                  ColumnName = "StatusCode";
                              }
                              if (row[column].ToString() != "")
                              {
                                  L_Value = "<" + ColumnName + ">" + System.Security.SecurityElement.Escape(row[column].ToString()) + "</" + ColumnName + ">";
                              }
                              L_Writer.WriteLine(L_Value);
                          }
                          L_Writer.WriteLine("</" + dt.TableName + ">");

                      }
                      L_Writer.WriteLine("</Reports>");
                      // Closing the writer also closes the FileStream, before the using block
                      // disposes it again.
                      L_Writer.Close();
                  }
                  EUrlChecker.WriteToActivityConsole("Export to XML", "Exported XML report to - " + L_objSaveFileDialog.FileName);
                  Utilities.OpenWithDesktop(L_objSaveFileDialog.FileName);
              }

          }
          catch (Exception ex)
          {
              EUrlChecker.WriteToActivityConsole("Export to XML", "Could not export the report as XML file");
              EUrlChecker.WriteToErrorFile(ex.ToString());

          }
      }
        // Export html
      private void Exporthtml()
      {
          try
          {
              string Title = "HTML Report";
              SaveFileDialog l_objSaveFileDialog = new SaveFileDialog();
              l_objSaveFileDialog.Title = "Save HTML File As...";
              l_objSaveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
              l_objSaveFileDialog.Filter = "Html files (*.html)|*.html|All files (*.*)|*.*";
              l_objSaveFileDialog.FilterIndex = 1;
              if (l_objSaveFileDialog.ShowDialog() == DialogResult.OK)
              {
                  StringBuilder l_htmlstringbuilder = new StringBuilder();
                  // Creating the StreamWriter here already creates or empties the chosen file,
                  // before any HTML is built.
                  StreamWriter L_Writer = new StreamWriter(l_objSaveFileDialog.FileName);
                  l_htmlstringbuilder.Append("<html>");
                  l_htmlstringbuilder.Append("<head>");
                  l_htmlstringbuilder.Append("<title>");
                  l_htmlstringbuilder.Append(Title);
                  l_htmlstringbuilder.Append("</title>");
                  l_htmlstringbuilder.Append("<style>");
                  l_htmlstringbuilder.Append(".Header {color: #FFFFFF; font-family: Verdana, Arial, Helvetica, sans-serif;font-size: x-small;font-weight: bold;}");
                  l_htmlstringbuilder.Append(".rows {font-family: Verdana, Arial, Helvetica, sans-serif; font-size: x-small; }");
                  l_htmlstringbuilder.Append("</style>");
                  l_htmlstringbuilder.Append("</head>");
                  l_htmlstringbuilder.Append("<body>");

                  l_htmlstringbuilder.Append("<center><span><b>Welmetix.com URL Checker 3.0</b></span></center>");
                  l_htmlstringbuilder.Append("</br>");
                  // label1 holds the URL: prefix and url as set in Reports_Load.
                  l_htmlstringbuilder.Append("<center><span><b>" + label1.Text + "</b></span></center>");
                  l_htmlstringbuilder.Append("</br>");
                  l_htmlstringbuilder.Append("<table width='90%'  border='1' align='center' cellpadding='2' cellspacing='0'>");
                  // The HTML file is only written when the grid has rows. With an empty grid the
                  // file is left empty, yet the activity line is still written and the empty file
                  // is still handed to the desktop's opener.
                  if (this.dataGridView1.Rows.Count > 0)
                  {
                          l_htmlstringbuilder.Append("<td>");
                          l_htmlstringbuilder.Append("Status");
                          l_htmlstringbuilder.Append("</td>");
                          l_htmlstringbuilder.Append("<td>");
                          l_htmlstringbuilder.Append("Comments");
                          l_htmlstringbuilder.Append("</td>");
                          l_htmlstringbuilder.Append("<td>");
                          l_htmlstringbuilder.Append("Datetime");
                          l_htmlstringbuilder.Append("</td>");
                         
                      // Rows come from the grid, so the HTML follows the last filter or search
                      // shown, and empty cells are skipped.
                      foreach (UltraGridRow row in this.dataGridView1.Rows)
                      {
                          l_htmlstringbuilder.Append("  <tr>");
                          foreach (UltraGridColumn column in this.dataGridView1.DisplayLayout.Bands[0].Columns)
                          {
                              if (this.dataGridView1.Rows[row.Index].GetCellValue(column).ToString() != "")
                              {
                                  l_htmlstringbuilder.Append("<td>");
                                  l_htmlstringbuilder.Append(this.dataGridView1.Rows[row.Index].GetCellValue(column).ToString());
                                  l_htmlstringbuilder.Append("</td>");
                              }
                          }
                      }
                      l_htmlstringbuilder.Append("  </tr>");
                      l_htmlstringbuilder.Append("</table>");
                      l_htmlstringbuilder.Append("</body>");
                      l_htmlstringbuilder.Append("</html>");
                      L_Writer.Write(l_htmlstringbuilder);

                  }
                  L_Writer.Close();
                  EUrlChecker.WriteToActivityConsole("Export to HTML", "Exported HTML report to - " + l_objSaveFileDialog.FileName);
                  Utilities.OpenWithDesktop(l_objSaveFileDialog.FileName);
              }

          }
          catch (Exception ex)
          {
              EUrlChecker.WriteToActivityConsole("Export to HTML", "Could not export the report as HTML file");
              EUrlChecker.WriteToErrorFile(ex.ToString());

          }

      }
        // Export PDF
      private void Exportpdf()
      {
          SaveAsPdfFile();
      }
      // Save as PDF file
      public void SaveAsPdfFile()
      {
          FileStream pdfStream = null;
          try
          {
              string Title = "PDF Report";
              // The PDF is made only when both registry subkeys opened here exist under
              // HKEY_LOCAL_MACHINE\Software; otherwise a message is shown and no dialog opens.
              RegistryKey adobeKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software").OpenSubKey("Adobe");
              if (adobeKey != null)
              {
                  RegistryKey key = adobeKey.OpenSubKey("Acrobat Reader");
                  if (key != null)
                  {


                      // A4 pages with 10-point margins on every side.
                      Document document = new Document(iTextSharp.text.PageSize.A4, 10, 10, 10, 10);
                      SaveFileDialog l_objSaveFileDialog = new SaveFileDialog();
                      l_objSaveFileDialog.Title = "Save PDF File As...";
                      l_objSaveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                      l_objSaveFileDialog.Filter = "Pdf files (*.pdf)|*.pdf|All files (*.*)|*.*";
                      l_objSaveFileDialog.FilterIndex = 1;
                      if (l_objSaveFileDialog.ShowDialog() == DialogResult.OK)
                      {
                          pdfStream = new FileStream(l_objSaveFileDialog.FileName, FileMode.Create);
                          // GetInstance ties the document to the stream. Open must come before any
                          // Add in CreatePages, and Close writes out the finished PDF.
                          var L_Writer = PdfWriter.GetInstance(document, pdfStream);

                          document.AddTitle(Title);
                          document.AddSubject("Table of " + Title);
                          document.AddCreator("This Application");
                          document.AddAuthor("Me");
                          // step 3: we open the document
                          document.Open();
                          DataTable dt;
                          // Same table choice as the XML export: the filter table while it has
                          // rows, otherwise every result.
                          if (urlFilterData.Rows.Count > 0)
                          {
                              dt = urlFilterData;
                          }
                          else
                          {
                              dt = urlResultData;
                          }
                          CreatePages(document, dt);
                          document.Close();
                          EUrlChecker.WriteToActivityConsole("Export to PDF", "Exported PDF report to - " + l_objSaveFileDialog.FileName);
                          Utilities.OpenWithDesktop(l_objSaveFileDialog.FileName);
                      }
                  }
                  else
                  {
                      MessageBox.Show("Please install Adobe Reader to save report as PDF", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                  }
              }
              else
              {
                  MessageBox.Show("Please install Adobe Reader to save report as PDF", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

              }

          }
          catch (Exception ex)
          {
              EUrlChecker.WriteToActivityConsole("Export to PDF", "Could not export the report as PDF file");
              EUrlChecker.WriteToErrorFile(ex.ToString());

          }
          finally
          {
              // The finally closes the stream even when CreatePages or Close throws.
              if (pdfStream != null) pdfStream.Close();
          }
      }
      
        // Method to  open the logs folder and disply all the report 
      private void openlogs()
      {
          string path = "";
          try
          {
              string optionsPath = System.Environment.GetEnvironmentVariable("appdata") + "\\Welmetix.com\\URLChecker 3.0\\v3.0\\" + "Options.xml";
              XmlDocument xDoc = new XmlDocument();
              xDoc.Load(optionsPath);
              XmlNode nodesavelog = xDoc.SelectSingleNode("/Options/saveLogslocation");
              // The folder opened is the configured log location or, when the option is empty, a
              // fallback under the user's Documents that is created on demand.
              path = nodesavelog.InnerText;
              if (!string.IsNullOrEmpty(path))
              {
                  Utilities.OpenWithDesktop(path);
              }
              else
              {
                  path = System.Environment.GetFolderPath
                            (Environment.SpecialFolder.Personal) + @"\URLChecker Reports\" + @"Log History";
                  if (!Directory.Exists(path))
                  {
                      Directory.CreateDirectory(path);
                  }
                  Utilities.OpenWithDesktop(path);
              }

          }
          catch (Exception ex)
          {
              // path is still empty here if reading the options file failed.
              EUrlChecker.WriteToActivityConsole("Folder not found", "Could not find the folder: " + path);
              EUrlChecker.WriteToErrorFile(ex.ToString());
          }
      }
      // Method to clear the grid
      private void Clear()
      {
          // Nothing happens when the grid shows no rows. Only the in-memory tables are emptied;
          // the log files on disk stay, so the next date-range request finds those rows again.
          if (dataGridView1.Rows.Count > 0)
          {
              urlResultData.Rows.Clear();
              urlFilterData.Rows.Clear();
              // view is the DefaultView of urlResultData, so view.Table is that same table and
              // this clear finds it already empty.
              view.Table.Clear();
              // BindGrid binds the now empty copy, so Rows.Count becomes zero and updatechart
              // draws a chart of zeros.
              BindGrid();
              updatechart();
              EUrlChecker.WriteToActivityConsole("Clear Report", "Cleared report list for URL: " + url);
          }
      }
      // Method to bind "All" records.
      private void All()
      {
          try
          {
              counter = 0;
              input = "ALL";
              // Emptying the filter table is what sends the exports and updatechart back to
              // urlResultData; the chart itself is not redrawn here.
              urlFilterData.Rows.Clear();
              BindGrid();

          }
          catch (Exception ex)
          {
              EUrlChecker.WriteToErrorFile(ex.ToString());
          }
      }
      // Method to "Ok" records in result data table.
      private void Ok()
      {
          try
          {
              if (urlFilterData.Rows.Count > 0)
              {
                  urlFilterData.Rows.Clear();
              }
              counter = 0;
              input = "OK";
              DataRow[] foundRows;
              // Brackets are needed because the column name holds a space; the value is compared
              // as text.
              string match = "[Status Code] = '200'";
              foundRows = urlResultData.Select(match);

              // ImportRow copies each row's values into urlFilterData and leaves urlResultData
              // unchanged.
              for (int i = 0; i < foundRows.Length; i++)
              {
                  urlFilterData.ImportRow(foundRows[i]);
              }
              Filterview = urlFilterData.DefaultView;
              Filterview.Sort = "Datetime DESC";
              // The status filters rebind the grid but do not call updatechart, so the chart keeps
              // its previous slices.
              BindFilterGrid();
          }
          catch (Exception ex)
          {
              EUrlChecker.WriteToErrorFile(ex.ToString());
          }
      }
      // Method to "Notfound" records in result data table.
      private void Notfound()
      {
          try
          {
              if (urlFilterData.Rows.Count > 0)
              {
                  urlFilterData.Rows.Clear();
              }
              counter = 0;
              input = "NOTFOUND";
              DataRow[] foundRows;
              string match = "[Status Code] = '404'";
              foundRows = urlResultData.Select(match);

              for (int i = 0; i < foundRows.Length; i++)
              {
                  urlFilterData.ImportRow(foundRows[i]);
              }
              Filterview = urlFilterData.DefaultView;
              Filterview.Sort = "Datetime DESC";
              BindFilterGrid();
          }
          catch (Exception ex)
          {
              EUrlChecker.WriteToErrorFile(ex.ToString());
          }
      }
      // Method to "Error" records in result data table.
      private void errorreport()
      {
          try
          {
              if (urlFilterData.Rows.Count > 0)
              {
                  urlFilterData.Rows.Clear();
              }
              counter = 0;
              input = "ERROR";
              DataRow[] foundRows;
              // Every code that is neither 200 nor 404 counts as an error here, matching the else
              // branch of the percentage tallies.
              string match = "[Status Code]<>'200' and [Status Code]<>'404'";
              foundRows = urlResultData.Select(match);

              for (int i = 0; i < foundRows.Length; i++)
              {
                  urlFilterData.ImportRow(foundRows[i]);
              }
              Filterview = urlFilterData.DefaultView;
              Filterview.Sort = "Datetime DESC";
              BindFilterGrid();
          }
          catch (Exception ex)
          {
              EUrlChecker.WriteToErrorFile(ex.ToString());
          }
      }
      // Method to update the chart info
      private void updatechart()
      {
          try
          {
              // All counters and percentages are zeroed first because the tally methods add to
              // them.
              success = 0;
              notfound = 0;
              error = 0;
              other = 0;
              successpercent = 0;
              errorpercent = 0;
              notfoundpercent = 0;
              otherpercent = 0;
              if (this.dataGridView1.Rows.Count > 0)
              {
                  Controls.Remove(xChart);
                  // After a search the chart counts the rows found, as the grid shows them.
                  if (urlFilterData.Rows.Count > 0) getFilterpercentage(); else getresultpercentage();
                  chart(successpercent, errorpercent, notfoundpercent, otherpercent);
              }
              else
              {
                  // With an empty grid the chart is redrawn from the zeroed values, so it shows no
                  // slices.
                  Controls.Remove(xChart);
                  chart(successpercent, errorpercent, notfoundpercent, otherpercent);
              }
          }
          catch (Exception ex)
          {
              EUrlChecker.WriteToErrorFile(ex.ToString());
          }
      }
      // Method for create pdf story
      public void CreatePages(Document document, DataTable table)
      {
          bool firstpage = true;
          if (firstpage)
          {
              firstpage = false;

          }
          else
          {
              document.NewPage();
          }
          // Title
          var pdfTitle = new Paragraph("Welmetix.com - URL Checker 3.0", FontFactory.GetFont("Helvetica", 20));
          pdfTitle.Alignment = Element.ALIGN_CENTER;
          document.Add(pdfTitle);

          document.Add(FormatPhrase(""));

          // After the title and an empty phrase, label1's URL line goes in at 15 points.
          document.Add(FormatHeaderPhrase(label1.Text));
          // Create table
          PdfPTable pdfTable = new PdfPTable(table.Columns.Count);
          // One PDF column per DataTable column; WidthPercentage 100 spans the page inside its
          // margins.
          pdfTable.DefaultCell.Padding = 3;
          pdfTable.WidthPercentage = 100; //this will take page width as 100%
          pdfTable.DefaultCell.BorderWidth = 1;
          pdfTable.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;


          // Add header rows
          foreach (DataColumn c in table.Columns)
          {
              // The first row added holds the column names, which HeaderRows = 1 then repeats at
              // the top of each page.
              pdfTable.AddCell(c.ColumnName);
          }

          // SetWidths needs one relative width per column, so a table with other than three
          // columns throws; 25, 25 and 50 give Datetime half the width.
          float[] widths = new float[] { 25f, 25f, 50f};
         
          pdfTable.SetWidths(widths);
          pdfTable.HeaderRows = 1;
          pdfTable.DefaultCell.BorderWidth = 1;
          foreach (DataRow row in table.Rows)
          {
              foreach (object cell in row.ItemArray)
              {
                  // Cells go in row by row, and PdfPTable starts a new row after every third cell.
                  pdfTable.AddCell(FormatPhrase(cell.ToString()));

              }
          }

          document.Add(pdfTable);

      }
        // Format phrase as normal
      private static Phrase FormatPhrase(string value)
      {
          // Body text is Helvetica at 8 points; the header phrase below uses 15.
          return new Phrase(value, FontFactory.GetFont("Helvetica", 8));
      }
        // Format header for given value
      private static Phrase FormatHeaderPhrase(string value)
      {
          return new Phrase(value, FontFactory.GetFont("Helvetica", 15));
      }
        // Prevent the user from selecting value more than 500 days before current date
      private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
      {
          // getfromdate may set dateTimePicker1.Value again, which raises this event once more and
          // checks the new value.
          getfromdate();
          
      }
        // Prevent the user from selecting value more than current date

      private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
      {
          gettodate();
      }

      private void getfromdate()
      {
          try
          {
              // Formatting through the short-date pattern and parsing back drops the time of day,
              // so fromvalue is midnight of the chosen day.
              DateTime fromTime = dateTimePicker1.Value;
              CultureInfo ci = CultureInfo.CurrentCulture;
              String shortDatePattern = ci.DateTimeFormat.ShortDatePattern.ToString();
              String strfromDate = fromTime.ToString(shortDatePattern, CultureInfo.InvariantCulture);
              fromvalue = Convert.ToDateTime(strfromDate);
              
              // fromvalue is midnight but dateTimePicker2.Value keeps its time of day, so choosing
              // the To day itself passes this check. A later day or a future day resets From to
              // one day before To.
              if (fromvalue > DateTime.Now || fromvalue>dateTimePicker2.Value)
              {
                  dateTimePicker1.Value = dateTimePicker2.Value.AddDays(-1);
                  MessageBox.Show("'FROM' date should not be less than 'TO' date (Or) Greater then current date",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                
              }
              else if (fromvalue < DateTime.Now.AddDays(-500))
              {
                  // A From day more than 500 days back is also reset to one day before To, not to
                  // the limit.
                  dateTimePicker1.Value = dateTimePicker2.Value.AddDays(-1);
                  MessageBox.Show("'FROM' date should not be less than 500 days of current date",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
              }
          }
          catch (Exception ex)
          {
          }

      }
      private void gettodate()
      {
          try
          {
              DateTime toTime = dateTimePicker2.Value;
              CultureInfo ci = CultureInfo.CurrentCulture;
              String shortDatePattern = ci.DateTimeFormat.ShortDatePattern.ToString();
              String strtoDate = toTime.ToString(shortDatePattern, CultureInfo.InvariantCulture);
              tovalue = Convert.ToDateTime(strtoDate);
              // Today's midnight is never after now, so today passes; a future day resets To to
              // the current moment.
              if (tovalue > DateTime.Now)
              {
                  dateTimePicker2.Value = DateTime.Now;
                  MessageBox.Show("You can't select the future date", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
              }

          }
          catch (Exception ex)
          {
          }

      }
      // Customize report
      private void btngetreport_Click(object sender, EventArgs e)
      {

          try
          {
              // Both bounds are recomputed here because the handlers set them only when a picker's
              // value changes.
              getfromdate();
              gettodate();
              // Previous rows are dropped and completed is cleared so that the loop in
              // verify_DoWork runs again.
              urlResultData.Rows.Clear();
              completed = false;

              string path = System.Environment.GetEnvironmentVariable("appdata") + "\\Welmetix.com\\URLChecker 3.0\\v3.0\\" + "Options.xml";
              XmlDocument xDoc = new XmlDocument();
              xDoc.Load(path);
              XmlNode nodesavelog = xDoc.SelectSingleNode("/Options/saveLogslocation");
              savepath = nodesavelog.InnerText;
              // Each click makes a new worker. The button stays disabled until
              // verify_RunWorkerCompleted, so two scans do not run at once.
              BackgroundWorker verify = new BackgroundWorker();
              verify.DoWork += new DoWorkEventHandler(verify_DoWork);
              verify.RunWorkerCompleted += new RunWorkerCompletedEventHandler(verify_RunWorkerCompleted);
              verify.RunWorkerAsync();
              btngetreport.Enabled = false;
              lblLoading.Text = "Processing Please Wait...";
              lblLoading.Visible = true;
          }
          catch (Exception ex)
          {
              
          }
      }

      private void verify_DoWork(object sender, DoWorkEventArgs e)
      {
          try
          {
              // Starting at fromvalue and stepping one day, the loop reads every day through
              // tovalue: From D and To D+2 read D, D+1 and D+2, then D+3 passes tovalue and ends
              // it. The From day is always read.
              repdate = fromvalue;
              while (!completed)
              {
                  // ToShortDateString uses the current culture, the same naming getresult uses for
                  // the day folders.
                  getsadvanceresult(savepath, repdate.ToShortDateString());
                  repdate = repdate.AddDays(1);
                  if (repdate > tovalue)
                  {
                      completed = true;
                  }
              }
          }
          catch (Exception ex)
          {
              
          }
      }

      private void verify_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
      {
          btngetreport.Enabled = true;
          // verify_DoWork catches its own exceptions, so a failed scan reaches the code below with
          // e.Error null.
          if (e.Error != null)
          {
              MessageBox.Show("An error occured");
              return;
          }
          if (e.Cancelled)
          {
              MessageBox.Show("Processing cancelled.");
              return;
          }
          
          if (completed)
          {
              // Every scanned row is copied into urlFilterData, so the exports and the chart use
              // the date-range result. urlResultData itself now holds only this range, so later
              // filters and All also work within it.
              if (urlFilterData.Rows.Count > 0)
              {
                  urlFilterData.Rows.Clear();
              }
              counter = 0;
              DataRow[] foundRows;
              foundRows = urlResultData.Select();

              for (int i = 0; i < foundRows.Length; i++)
              {
                  urlFilterData.ImportRow(foundRows[i]);
              }
              Filterview = urlFilterData.DefaultView;
              Filterview.Sort = "Datetime DESC";
              BindFilterGrid();
          }
          // updatechart finds rows in urlFilterData and charts the range's counts.
          if (dataGridView1.Rows.Count > 0)
          {
              updatechart();
              lblLoading.Visible = false;

          }
          else
          {
              lblLoading.Text = "No Records Found";
              lblLoading.Visible = true;
              
          }
      }
      // Get custom advance result 
      private void getsadvanceresult(string savepath, string date)
      {
          
          // Same day-folder naming and line format as getresult, but with no NoofRecords cap and
          // no count of missing folders.
          date = date.Replace('/', '-');
          savepath = savepath + "\\" + date;
          
          try
          {
              
              if (Directory.Exists(savepath))
              {

                  string contents = "";
                  string[] f = Directory.GetFiles(savepath);
                  foreach (string path in f)
                  {

                      FileInfo fi = new FileInfo(path);
                      if (fi.Extension == ".txt")
                      {
                          StreamReader sr = new StreamReader(path);
                          contents += sr.ReadToEnd();
                          sr.Close();
                          try
                          {
                              filepath = savepath + "\\" + fi.Name.ToString();

                              StreamReader filereading = new StreamReader(filepath);
                              string st;
                              while ((st = filereading.ReadLine()) != null)
                              {
                                  string[] stringSeparators = new string[] { "***" };
                                  String[] split = st.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries);
                                  if (split.Length > 4)
                                  {
                                      if (split[1].ToString() == url && (split[2].ToString() != "") && (split[3].ToString() != "") && (split[4].ToString() != ""))
                                      {

                                          DataRow newRow = urlResultData.NewRow();
                                          newRow["Status Code"] = split[2];
                                          newRow["Status"] = split[3];
                                          newRow["Datetime"] = split[4];
                                          urlResultData.Rows.Add(newRow);
                                          counter++;
                                      }
                                  }
                              }
                              filereading.Close();



                          }
                          catch (Exception)
                          {

                          }

                      }


                  }

              }


          }
          catch (Exception)
          {
          }

      }
      // Method to search and filter the Grid
      private void btnSearch_Click(object sender, EventArgs e)
      {
          // Also runs when Enter is pressed, since btnSearch is the form's AcceptButton.
          try
          {

              if (urlFilterData.Rows.Count > 0)
              {
                  urlFilterData.Rows.Clear();
              }
              counter = 0;
              input = "ALL";
              DataRow[] foundRows;
              // The text is escaped and wrapped in % so the match can fall anywhere in Status; for
              // example 50% becomes '%50[%]%'. Empty text gives '%%', which matches every row with
              // a Status.
              string findext = "'%" + EscapeLikeValue(txtSearch.Text) + "%'";
              string match = "Status like" + findext;
              // DataTable comparisons ignore case unless CaseSensitive is set, so 'ok' also finds
              // 'OK'.
              foundRows =urlResultData.Select(match);

              for (int i = 0; i < foundRows.Length; i++)
              {
                  urlFilterData.ImportRow(foundRows[i]);
              }
              Filterview = urlFilterData.DefaultView;
              Filterview.Sort = "Datetime DESC";
              BindFilterGrid();
              // Unlike the status filters, the search redraws the chart, from urlFilterData when
              // it found rows.
              updatechart();

          }
          catch (Exception)
          {
          }
      }
      // Escapes quotes and wildcard characters for a LIKE filter expression
      private static string EscapeLikeValue(string value)
      {
          StringBuilder escaped = new StringBuilder();
          // A null value is treated as empty text.
          foreach (char c in value ?? "")
          {
              // Inside a LIKE pattern, wildcards and brackets are taken literally only when
              // wrapped in brackets, so % becomes [%].
              if (c == '[' || c == ']' || c == '*' || c == '%')
              {
                  escaped.Append('[').Append(c).Append(']');
              }
              else if (c == '\'')
              {
                  // A single quote would end the quoted literal, so it is doubled: it's becomes
                  // it''s.
                  escaped.Append("''");
              }
              else
              {
                  escaped.Append(c);
              }
          }
          return escaped.ToString();
      }

      private void Reports_FormClosing(object sender, FormClosingEventArgs e)
      {
          // Cancel the asynchronous operation.
          if (pageload.IsBusy)
          {
              // CancelAsync throws InvalidOperationException unless WorkerSupportsCancellation is
              // true, so the flag is set just before. load checks for cancellation only after it
              // returns, and the date-range worker is not cancelled here.
              pageload.WorkerSupportsCancellation = true;
              pageload.CancelAsync();
              pageload.Dispose();
          }
      }
      // Method to clear the watermark text
      private void txtSearch_Enter(object sender, EventArgs e)
      {

          // The gray Search... text is a watermark. It is cleared on entry only when the box holds
          // exactly that text, so typed text equal to it is cleared too.
          if (txtSearch.Text == "Search...")
          {
              txtSearch.ForeColor = System.Drawing.Color.Black;
              txtSearch.Text = "";
              txtSearch.SelectionStart = 0;
              txtSearch.SelectionLength = 0;
          }
      }
        // Method to add the watermark text
      private void txtSearch_Leave(object sender, EventArgs e)
      {
          // Leaving the box empty puts the gray watermark back.
          if (txtSearch.Text == "")
          {
               
              txtSearch.ForeColor = System.Drawing.Color.Gray;
              txtSearch.Text = "Search...";

          }
      }

      #endregion
    }



    
}

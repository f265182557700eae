/*
 * Handles the main window's menu commands for files and models: importing spreadsheet or delimited
 * text data, saving and opening projects, and creating or re-editing analysis objects. Imported
 * data is loaded into the extraSp workbook first and then copied sheet by sheet into dataSheets,
 * which holds the project's data. A project is the ObjectsArr list, written with BinaryFormatter
 * to a .gda file, plus the dataSheets workbook exported as XML beside it. Open reads both back.
 * ObjectsArr and the lstObjects list are kept in the same order, so a list item's index selects
 * its object, and lastID supplies the next object ID. Changes set Dirty, which New and Open check
 * before discarding work.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using Microsoft.Office.Interop.Owc11;
namespace Lanrato
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Asks for a file and loads it into extraSp. A name ending in "xml" goes through XMLURL;
		/// any other file is read as delimited text, with the delimiter guessed from the first line
		/// that starts with a digit. Every extraSp sheet with more than one used row is then copied
		/// into a new sheet of dataSheets, and all extraSp sheets are cleared.
		/// </summary>
		private void mnImportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog of = new OpenFileDialog();
			of.Filter = "XML Spreadsheet|*.xml|Data file|*.dat";
            
			if (of.ShowDialog() != DialogResult.Cancel)
			{
                if (of.FileName.EndsWith("xml"))
                {
                    try
                    {
                        // Setting XMLURL loads the file into extraSp. On failure the error is
                        // shown, and the copy loop below still runs on whatever extraSp holds.
                        extraSp.XMLURL = of.FileName;
                    }
                    catch
                    {
                        MessageBox.Show("File read error. The file may be corrupted or may not be at the correct format", "Lanrato project", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        

                    }                    
                }
                else
                {
                    TextReader tr = File.OpenText(of.FileName);
                    String LineText = "";
                    // Reads lines until one, after trimming, starts with a character that
                    // double.Parse accepts on its own, such as a digit. Header lines, blank lines
                    // and lines starting with a letter or a sign are skipped by resetting LineText
                    // to empty.
                    while (LineText == "")
                    {
                        try
                        {
                            // At end of file ReadLine returns null, so Trim throws and the catch
                            // below ends the import.
                            LineText = tr.ReadLine().Trim();

                        }
                        catch
                        {
                            // The file ended before any line that starts with a number.
                            tr.Close();
                            MessageBox.Show("File read error. The file may be corrupted or may not be at the correct format", "Lanrato project", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        try
                        {
                            // Only the first character is tested. An empty line makes Remove(1)
                            // throw, and the catch treats that as a line to skip as well.
                            double.Parse(LineText.Remove(1));
                        }
                        catch
                        {
                            LineText = "";
                        }
                    }
                    tr.Close();
                    // Drops leading characters until the line starts with a comma, semicolon,
                    // space, tab, hyphen or underscore, or is empty. For example, "12.5;3;7" loses
                    // "12.5" and becomes ";3;7", so the delimiter kept below is ";".
                    for (; !(LineText.StartsWith(",") || LineText.StartsWith(";") || LineText.StartsWith(" ") || LineText.StartsWith("\t") || LineText.StartsWith("-") || LineText.StartsWith("_") || LineText.Length == 0); LineText = LineText.Substring(1)) ;
                    // A line with no delimiter is one column: the text is loaded with none.
                    if (LineText.Length > 0) LineText = LineText.Remove(1);

                    // The whole file, including any skipped header lines, is passed to LoadText
                    // with the detected delimiter and loaded into the active sheet of extraSp.
                    extraSp.ActiveWorkbook.ActiveSheet.Cells.LoadText(of.FileName, LineText, true,"");
                }
                
				// Sheets are indexed from 1, hence i + 1. A sheet whose used range has exactly one
				// row is not copied, but it is still cleared at the end of the pass.
				for (int i = 0; i < extraSp.Sheets.Count; i++)
				{
					Worksheet sourceSheet = (Worksheet)extraSp.ActiveWorkbook.Worksheets[i + 1];
					if (sourceSheet.UsedRange.Rows.Count != 1)
					{
						// Adds one sheet to dataSheets. The naming and copying below write to
						// ActiveSheet, so they apply to whichever sheet is active after this call.
						dataSheets.ActiveWorkbook.Sheets.Add(System.Type.Missing, System.Type.Missing,1,System.Type.Missing);
						String sheetName = sourceSheet.Name;
						sheetName += "(";
						// Takes the file name between the last directory separator and the last
						// dot. For example, "data\wells.csv" read into a sheet named "Sheet1"
						// gives "Sheet1(wells)".
						sheetName += of.FileName.Substring(of.FileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar)+1,of.FileName.LastIndexOf(".")-of.FileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar)-1);
						sheetName += ")";
						// Names longer than 24 characters are cut to their first nine characters
						// plus "~". For example, "Sheet1(borehole_samples_2)", which has 26
						// characters, becomes "Sheet1(bo~".
						if (sheetName.Length > 24)sheetName=sheetName.Substring(0,9)+"~";
						int n = 0;
						// Rescans all of dataSheets until no sheet has the name. The scan index n
						// stops at the first match; if one was found, an "I" is appended and the
						// scan restarts. So if "Sheet1(wells)" exists the name becomes
						// "Sheet1(wells)I", then "Sheet1(wells)II" if that is taken too. The newly
						// added sheet is included in the scan.
						while (n != dataSheets.ActiveWorkbook.Sheets.Count)
						{
							n = 0;							
							for (; n < dataSheets.ActiveWorkbook.Sheets.Count; n++)
							{
								Worksheet sheet = (Worksheet)dataSheets.ActiveWorkbook.Worksheets[n + 1];
								if (sheetName == sheet.Name)
								{
									break;
								}
							}
							if (n != dataSheets.ActiveWorkbook.Sheets.Count)sheetName += "I";
						}
						dataSheets.ActiveWorkbook.ActiveSheet.Name = sheetName;
						// Copies cell by cell into rows and columns numbered from 1, over as many
						// rows and columns as the source's used range holds.
						for (int j = 0; j < sourceSheet.UsedRange.Rows.Count; j++)
						{
							for (int k = 0; k < sourceSheet.UsedRange.Columns.Count; k++)dataSheets.ActiveWorkbook.ActiveSheet.Cells[j + 1, k + 1] = sourceSheet.Cells[j + 1, k + 1];
						}
					}
					// Clearing each source sheet leaves extraSp empty, so the next import does not
					// copy this data again.
					sourceSheet.Cells.Clear();
				}
			}
		}

		/// <summary>
		/// Creates a post map object from the active data sheet. The sheet needs at least three
		/// used columns and more than one used row once the count from countNaNData is subtracted.
		/// CurrentData is sized from these counts: 50 used rows, 3 columns and a count of 4 give a
		/// 46 by 3 array for collectData to fill.
		/// </summary>
		private void mnPostMapMenuItem_Click(object sender, EventArgs e)
		{
			int BlankNaN=countNaNData();
			if (dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Columns.Count >= 3 && dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Rows.Count - BlankNaN > 1)
			{
				mainTab.SelectedIndex = 1;
				CurrentData = new double[dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Rows.Count-BlankNaN, dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Columns.Count];
				LanratoObject GO = new LanratoObject();
				GO.DataFilter = new LanratoData();
                GO.DataFilter.DataSheetName = dataSheets.ActiveWorkbook.ActiveSheet.Name;
				GO.OutCome = new LanratoViewer();
                GO.OutCome.LabelDecimalPlaces = 4;
				GO.Process = new LanratoProcessor();
				GO.Process.PlotSettings = new LanratoPlot();
				// The object takes lastID now, but lastID only advances when the dialog is
				// accepted, so a cancelled object uses up no ID.
				GO.ID = lastID;
				collectData(CurrentData);
				if (CurrentData != null)
				{
					// The dialog gets GO by reference, together with the status label and progress
					// bar. Only an OK result keeps the object.
					Model_Setting MS = new Model_Setting(CurrentData, ref GO, ref statusLabel, ref pgsProg,null);
					MS.Text += " - Post Map";
					if (MS.ShowDialog() == DialogResult.OK)
					{
						lastID++;
						// ObjectsArr and lstObjects are appended together so their indexes stay
						// matched. The item text is "ID-title", and image 0 marks a post map, the
						// same index Open assigns.
						ObjectsArr.Add(GO);
						lstObjects.Items.Add(GO.ID + "-" + GO.OutCome.Title, 0);
						lstObjects.Items[lstObjects.Items.Count - 1].Selected = true;
						Dirty = true;
					}
					MS.Dispose();
				}
			}
			else
			{
				MessageBox.Show("Data file does not contain enough cells to read", "Lanrato project", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Asks for a .gda path and stores it in Path. It then sets the window title to the file
		/// name without its extension ("site.gda" gives "site") and saves through mnSave_Click,
		/// which now sees a non-empty Path.
		/// </summary>
		private void mnSaveas_Click(object sender, EventArgs e)
		{
			SaveFileDialog sf = new SaveFileDialog();
			sf.Filter = "GriData Files (*.gda)|*.gda";
			sf.FileName = this.Text;
			sf.DefaultExt = "*.gda";
			if (sf.ShowDialog() == DialogResult.OK)
			{
				Path = sf.FileName;
				this.Text = sf.FileName.Substring(sf.FileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
				this.Text = this.Text.Substring(0, this.Text.LastIndexOf("."));
				mnSave_Click(null, null);
				listPath();
			}
		}

		/// <summary>
		/// With no Path yet, this defers to Save As, which sets Path and calls back here. If Save
		/// As is cancelled, Path stays empty and nothing is written.
		/// </summary>
		private void mnSave_Click(object sender, EventArgs e)
		{
			if (Path == "")
			{
				mnSaveas_Click(null, null);
			}
			else
			{
				// FileMode.Create replaces an existing file, so the .gda holds only the current
				// ObjectsArr.
				System.IO.Stream outFile = System.IO.File.Open(Path, System.IO.FileMode.Create);
				BinaryFormatter bf = new BinaryFormatter();
				bf.Serialize(outFile, ObjectsArr);
				outFile.Close();
				Dirty = false;
				dataSheets.Dirty = false;
				// The data workbook goes into a separate XML file named from the project path: the
				// four characters of ".gda" are removed and "dat.xml" is appended, so "site.gda"
				// pairs with "sitedat.xml". mnOpen_Click derives the same name and will not open a
				// project without it.
				string XMLpath = Path.Remove(Path.LastIndexOf("."), 4) + "dat.xml";
				dataSheets.Export(XMLpath, SheetExportActionEnum.ssExportActionNone, SheetExportFormat.ssExportXMLSpreadsheet);
				listPath();
			}
		}

        /// <summary>
        /// Starts an empty project. The spreadsheet's own dirty flag is folded into Dirty and then
        /// reset, so edits to cell data also count as unsaved changes. Answering Cancel leaves
        /// Dirty set and the current project untouched.
        /// </summary>
        private void mnNew_Click(object sender, EventArgs e)
        {
            Dirty |= dataSheets.Dirty;
            dataSheets.Dirty = false;
            if (Dirty)
            {
                DialogResult dr = MessageBox.Show("Do you want to save the changes to " + this.Text, "Lanrato project", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (dr == DialogResult.Yes)
                {
                    // Dirty stays set if the save was not made, as when Save As is cancelled.
                    mnSave_Click(null, null);
                    Path = "";
                }
                if (dr == DialogResult.No)
                {
                    Path = "";
                    Dirty = false;
                }
            }
            // The reset happens only when nothing is left unsaved. Objects, list and charts are
            // emptied, IDs restart at 0, and dataSheets loads new.xml from the application folder.
            if (!Dirty)
            {
                ObjectsArr = new ArrayList();
                lstObjects.Clear();
                pnlCharts.Controls.Clear();
                lastID = 0;
                dataSheets.XMLURL = Application.StartupPath+"\\new.xml";
                Path = "";
            }

        }

		/// <summary>
		/// Opens a .gda project after the same save prompt as mnNew_Click. The current project is
		/// reset through mnNew_Click before the file dialog appears; with Dirty now false it does
		/// not prompt again. Cancelling the file dialog therefore leaves an empty project.
		/// </summary>
		private void mnOpen_Click(object sender, EventArgs e)
		{
			Dirty |= dataSheets.Dirty;
			dataSheets.Dirty = false;
			if (Dirty)
			{
				DialogResult dr = MessageBox.Show("Do you want to save the changes to " + this.Text, "Lanrato project", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if (dr == DialogResult.Yes)
				{
					// Dirty stays set if the save was not made, as when Save As is cancelled.
					mnSave_Click(null, null);
					Path = "";
				}
				if (dr == DialogResult.No)
				{
					Path = "";
					Dirty = false;
				}
			}
			if (!Dirty)
			{
                mnNew_Click(null, null);
                OpenFileDialog of = new OpenFileDialog();
                of.Filter = "GriData Files (*.gda)|*.gda";
                of.FileName = "";
                of.DefaultExt = "*.gda";                
                of.CheckFileExists = true;
                of.CheckPathExists = true;
				if (of.ShowDialog() == DialogResult.OK)
				{
					try
					{
                        // Only a lowercase or all-uppercase .gda extension is accepted. The early
                        // returns here and below leave the project in its reset state.
                        if (!of.FileName.EndsWith(".gda")&&!of.FileName.EndsWith(".GDA"))
                        {
                            MessageBox.Show("Unexpected file type.", "LanraTo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        // Uses the same naming rule as mnSave_Click: the data file must sit beside
                        // the project, named as the project without ".gda" plus "dat.xml".
                        string XMLpath = of.FileName.Remove(of.FileName.LastIndexOf("."), 4) + "dat.xml";
                        if (!File.Exists(XMLpath))
                        {
                            MessageBox.Show("Lanrato Connot open project file because related data file is not located near project file.","LanraTo",MessageBoxButtons.OK,MessageBoxIcon.Hand);
                            return;
                        }                        
                        dataSheets.XMLURL = XMLpath;                            
                        dataSheets.DisplayToolbar = mnDataTool.Checked;
						using (System.IO.Stream inFile = System.IO.File.Open(of.FileName, System.IO.FileMode.Open))
						{
							BinaryFormatter bf = new BinaryFormatter();
							// ProjectBinder is set as the formatter's SerializationBinder, which
							// decides which type each serialized type name is read as.
							bf.Binder = new ProjectBinder();
							ObjectsArr = (ArrayList)bf.Deserialize(inFile);
						}
						this.Text = of.FileName.Substring(of.FileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
						this.Text = this.Text.Substring(0, this.Text.LastIndexOf("."));
						Path = of.FileName;
						listPath();
						// Rebuilds lstObjects in ObjectsArr order. The icon follows the first
						// settings object found, checked in this order: post map 0, histogram 1,
						// variogram 2, cross 7, multi-model 5, then kriging (section 6, simulation
						// 4, otherwise 3). An object with none of these keeps 0.
						for (int i = 0; i < ObjectsArr.Count; i++)
						{
							LanratoObject go = (LanratoObject)ObjectsArr[i];
							int imageIndex=0;
							if (go.Process.PlotSettings != null)
							{
								imageIndex = 0;
							}
							else
							{
								if (go.Process.HystoSettings != null)
								{
									imageIndex = 1;
								}
								else
								{
									if (go.Process.VarioSettings != null)
									{
										imageIndex=2;
									}
									else
									{
										if (go.Process.CrossSettings!=null)
										{
											imageIndex = 7;
										}
										else
										{
											if (go.Process.MultiModelSettings != null)
											{
												imageIndex = 5;
											}
											else
											{
												if (go.Process.KrigingSettings != null)
												{
													if (go.Process.KrigingSettings.Section)
													{
														imageIndex = 6;
													}
													else
													{
														if (go.Process.KrigingSettings.Simulation)
														{
															imageIndex=4;
														}
														else
														{
															imageIndex = 3;
														}
													}
												}
											}
										}
									}
								}
							}
		
							lstObjects.Items.Add(go.ID + "-" + go.OutCome.Title, imageIndex);

							// lastID ends one above the largest stored ID: IDs 0, 3 and 5 give 6,
							// and a project with no objects gives 1.
							if (lastID < go.ID) lastID = go.ID;
						}

						lastID++;
					}
					catch
					{
						Dirty = false;
						mnNew_Click(null, null);
						MessageBox.Show("File read error. The file may be corrupted or may not be at the correct format", "Lanrato project", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		private void mainTab_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Same flow as the post map command, but with histogram settings and label options, and
		/// image 1 in the object list.
		/// </summary>
		private void mnHisto_Click(object sender, EventArgs e)
		{
			int BlankNaN=countNaNData();
			if (dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Columns.Count >= 3 && dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Rows.Count -BlankNaN> 1)
			{
				mainTab.SelectedIndex = 1;
                CurrentData = new double[dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Rows.Count - BlankNaN, dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Columns.Count];
				LanratoObject GO = new LanratoObject();
				GO.DataFilter = new LanratoData();
				GO.OutCome = new LanratoViewer();
				GO.Process = new LanratoProcessor();
				GO.Process.HystoSettings = new LanratoHystogram();
				GO.DataFilter.DataSheetName = dataSheets.ActiveWorkbook.ActiveSheet.Name;
				GO.OutCome.LabelsVAlign = 2;
				GO.OutCome.LabelsHAlign = 1;
				GO.OutCome.LabelsXShow = false;
				GO.OutCome.LabelsYShow = true;
				GO.OutCome.LabelsZShow = false;
				GO.OutCome.LabelsWShow = false;
				GO.OutCome.LinesShow = false;
                GO.OutCome.LabelDecimalPlaces = 4;
				GO.ID = lastID;
				collectData(CurrentData);
				if (CurrentData != null)
				{
					Model_Setting MS = new Model_Setting(CurrentData, ref GO, ref statusLabel, ref pgsProg, null);
					MS.Text += " - Histograms";
					DialogResult dr = MS.ShowDialog();
					if (dr == DialogResult.OK)
					{
						lastID++;
						ObjectsArr.Add(GO);
						lstObjects.Items.Add(GO.ID + "-" + GO.OutCome.Title, 1);
						lstObjects.Items[lstObjects.Items.Count - 1].Selected = true;
						Dirty = true;
					}
					MS.Dispose();
				}
			}
			else
			{
				MessageBox.Show("Data file does not contain enough cells to read", "Lanrato project", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Each chart command below acts on the first control in pnlCharts, cast to ChatViewer, and
		/// does nothing when the panel is empty.
		/// </summary>
		private void mnEqual_Click(object sender, EventArgs e)
		{
			if (pnlCharts.Controls.Count != 0)
			{
				ChatViewer cv = (ChatViewer)pnlCharts.Controls[0];
				cv.EqualScale();
			}
		}

		private void mnZoomIn_Click(object sender, EventArgs e)
		{
			if (pnlCharts.Controls.Count != 0)
			{
				ChatViewer cv = (ChatViewer)pnlCharts.Controls[0];
				cv.ZoomIn(.25);
			}
		}

		private void mnZoomOut_Click(object sender, EventArgs e)
		{
			if (pnlCharts.Controls.Count != 0)
			{
				ChatViewer cv = (ChatViewer)pnlCharts.Controls[0];
				cv.ZoomOut(.25);
			}
		}

		private void mnPadL_Click(object sender, EventArgs e)
		{
			if (pnlCharts.Controls.Count != 0)
			{
				ChatViewer cv = (ChatViewer)pnlCharts.Controls[0];
				cv.PadLeft(.1);
			}
		}

		private void mnPadR_Click(object sender, EventArgs e)
		{
			if (pnlCharts.Controls.Count != 0)
			{
				ChatViewer cv = (ChatViewer)pnlCharts.Controls[0];
				cv.PadRight(.1);
			}
		}

		private void mnPadU_Click(object sender, EventArgs e)
		{
			if (pnlCharts.Controls.Count != 0)
			{
				ChatViewer cv = (ChatViewer)pnlCharts.Controls[0];
				cv.PadUp(.1);
			}
		}

		private void mnPadD_Click(object sender, EventArgs e)
		{
			if (pnlCharts.Controls.Count != 0)
			{
				ChatViewer cv = (ChatViewer)pnlCharts.Controls[0];
				cv.PadDown(.1);
			}
		}

		private void mnResetZP_Click(object sender, EventArgs e)
		{
			if (pnlCharts.Controls.Count != 0)
			{
				ChatViewer cv = (ChatViewer)pnlCharts.Controls[0];
				cv.ResetZoomPad();
			}
		}
		
		/// <summary>
		/// Reopens the settings of the object selected in lstObjects; the selected item's index is
		/// also its index in ObjectsArr. Objects without multi-model settings are edited in
		/// Model_Setting against their own data sheet, and multi-model objects in Combinate.
		/// DrawModel then redraws the object.
		/// </summary>
		private void mnSettings_Click(object sender, EventArgs e)
		{
			if (lstObjects.SelectedItems.Count != 0)
			{
				LanratoObject go = (LanratoObject)ObjectsArr[lstObjects.SelectedItems[0].Index];
				if (go.Process.MultiModelSettings == null)
				{
					if (go.DataFilter == null)
					{
						MessageBox.Show("Settings are not available for this type of model.", "Lanrato Project", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
					bool sheetFound = false;
					// The object's sheet is activated so that countNaNData, UsedRange and
					// collectData below all read the data the object was built from.
					for (int i = 0; i < dataSheets.ActiveWorkbook.Worksheets.Count; i++)
					{
						Worksheet ws = (Worksheet)dataSheets.ActiveWorkbook.Worksheets[i+1];
						if (ws.Name == go.DataFilter.DataSheetName)
						{
							ws.Activate();
							sheetFound = true;
							break;
						}
					}
					if (!sheetFound)MessageBox.Show("Setting is not available because related data sheet could not be found. It may be removed previously.","Lanrato project",MessageBoxButtons.OK,MessageBoxIcon.Hand);
					else
					{
						int BlankNaN=countNaNData();
						if (dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Columns.Count >= 3 && dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Rows.Count-BlankNaN > 1)
						{
                            CurrentData = new double[dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Rows.Count - BlankNaN, dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Columns.Count];
							collectData(CurrentData);
							if (CurrentData != null)
							{
								ArrayList GOs = new ArrayList();
								// A kriging object is given every object that has variogram
								// settings; other types get null.
								if (go.Process.KrigingSettings != null)
								{
									for (int i = 0; i < ObjectsArr.Count; i++)
									{
										LanratoObject goTemp = (LanratoObject)ObjectsArr[i];
										if (goTemp.Process.VarioSettings != null) GOs.Add(goTemp);
									}
								}
								else GOs = null;
								if (go.Process.CrossSettings != null)
								{
									MessageBox.Show("Settings are not available for this type of model.", "Lanrato Project", MessageBoxButtons.OK, MessageBoxIcon.Information);

								}
								else
								{
									Model_Setting MS = new Model_Setting(CurrentData, ref go,(ChatViewer) pnlCharts.Controls[0], ref statusLabel, ref pgsProg,GOs);
									if (go.Process.PlotSettings != null) MS.Text += " - Post Map";
									else
									{
										if (go.Process.HystoSettings != null) MS.Text += " - Histograms";
										else
										{
											if (go.Process.VarioSettings != null) MS.Text += " - Variogram";
											else
											{
												if (go.Process.KrigingSettings != null && !go.Process.KrigingSettings.Simulation) MS.Text += " - Kriging Estimation";
												else
												{
													if (go.Process.KrigingSettings != null && go.Process.KrigingSettings.Simulation) MS.Text += " - Sequential Simulation";
												}
											}
										}
									}
									// The backup is taken before the dialog so the object can be
									// restored from it when the run is cancelled or the dialog is
									// not accepted.
									LanratoObject backUpGO = createBackUpForUnRedo(go);
									DialogResult dr = MS.ShowDialog();
									if (dr == DialogResult.OK)
									{
										// A Tag of "cancel" on pgsProg marks a stopped run. An
										// accepted, completed run pushes the backup onto the front
										// of the undo list and empties the redo list.
										if (pgsProg.Tag.ToString() != "cancel")
										{
											lstUndo.Items.Insert(0, backUpGO);
											lstRedo.Items.Clear();
											// After the insert the list holds at most 31 items;
											// removing index 30 keeps the newest 30.
											if (lstUndo.Items.Count > 30)lstUndo.Items.RemoveAt(30);
											Dirty = true;
										}
										else
										{
											go.CopyDatafilterFrom(backUpGO.DataFilter);
											go.Process.CopyKrigingSettingFrom(backUpGO.Process.KrigingSettings);
											go.Process.CopyProcessOutputFrom(backUpGO.Process.ProcessOutput);
										}
										if (go.Process.PlotSettings == null) mnResetZP_Click(null, null);
										
										
									}
									else
									{
										// A dialog closed without OK restores only the data
										// filter. The check below also restores the kriging
										// settings and output when the run was cancelled.
										go.CopyDatafilterFrom(backUpGO.DataFilter);
										
									}
									if (pgsProg.Tag.ToString() == "cancel")
									{
										go.CopyDatafilterFrom(backUpGO.DataFilter);
										go.Process.CopyKrigingSettingFrom(backUpGO.Process.KrigingSettings);
										go.Process.CopyProcessOutputFrom(backUpGO.Process.ProcessOutput);

									}
									// The progress bar, its cancel mark and the status text are
									// reset whatever the result.
									pgsProg.Tag = "";
									pgsProg.Value = 0;
									pgsProg.Visible = false;
									statusLabel.Text = "Ready";
									
									MS.Dispose();
								}
							}
						}
						else MessageBox.Show("Data file does not contain enough columns to read", "Failed to read Data", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}			
				}
				else
				{
										
					// Multi-model branch. From every object that has section grids, it collects
					// the list text, the grids and the current level minus one, as inputs to
					// Combinate.
					ArrayList equationType=new ArrayList();
					ArrayList equationGrids=new ArrayList();
					ArrayList equationLevel=new ArrayList();
					for (int i = 0; i < lstObjects.Items.Count;i++)
					{
						LanratoObject tmpGO = (LanratoObject)ObjectsArr[i];
						if (tmpGO.Process.ProcessOutput.SectionGrids != null)
						{
							equationType.Add(lstObjects.Items[i].Text);
							equationGrids.Add(tmpGO.Process.ProcessOutput.SectionGrids);
							equationLevel.Add(tmpGO.OutCome.CurrentLevel-1);
						}
					}
					mainTab.SelectedIndex = 1;
					// The backup copies the ID, multi-model settings, output and viewer settings
					// by hand. It is pushed to the undo list on OK, while any other result
					// restores the settings and output from it.
					LanratoObject backUpGO = new LanratoObject();
					backUpGO.ID = go.ID;
					backUpGO.Process = new LanratoProcessor();
					backUpGO.Process.ProcessOutput = new LanratoOutput();
					backUpGO.Process.MultiModelSettings = new LanratoMultiModel();
					backUpGO.Process.CopyMultiModelSettingFrom(go.Process.MultiModelSettings);
					backUpGO.Process.CopyProcessOutputFrom(go.Process.ProcessOutput);
					backUpGO.OutCome = new LanratoViewer();
					backUpGO.CopyOutComeFrom(go.OutCome);
					Combinate combinate = new Combinate(equationType, equationGrids, equationLevel, ref go, ref statusLabel, ref pgsProg);
					if (combinate.ShowDialog() == DialogResult.OK)
					{
						lstUndo.Items.Insert(0, backUpGO);
						lstRedo.Items.Clear();
						if (lstUndo.Items.Count > 30)lstUndo.Items.RemoveAt(30);
						ArrayList LimitedOutDots = new ArrayList();
						// Rebuilds OutDots from the objects that the equation names. A list item
						// "3-Kriging" gives the token "[M3]", so an equation containing "[M3]" and
						// "[M5]" gets the points of objects 3 and 5, appended in list order.
						for (int i = 0; i < lstObjects.Items.Count; i++)
						{
							LanratoObject tmpGO = (LanratoObject)ObjectsArr[i];
							if (go.Process.MultiModelSettings.Equation.Contains("[M" + lstObjects.Items[i].Text.Remove(lstObjects.Items[i].Text.IndexOf("-")) + "]"))
							{
								for (int j = 0; j < tmpGO.Process.ProcessOutput.OutDots.Length; j++) LimitedOutDots.Add(tmpGO.Process.ProcessOutput.OutDots[j]);
							}
							
						}
						go.Process.ProcessOutput.OutDots = new LanratoPoint[LimitedOutDots.Count];
						for (int i=0;i<LimitedOutDots.Count;i++)go.Process.ProcessOutput.OutDots[i]=(LanratoPoint)(LimitedOutDots[i]);
						go.OutCome.LegendInterval = 0;
						Dirty = true;
						
					}
					else
					{
						go.Process.CopyMultiModelSettingFrom(backUpGO.Process.MultiModelSettings);
						go.Process.CopyProcessOutputFrom(backUpGO.Process.ProcessOutput);
						
					}
					combinate.Dispose();
				}
				DrawModel(go);
			}
			
		}

		/// <summary>
		/// Same flow as the post map command for a variogram object, with image 2 in the list. The
		/// status label is set to "Variography" before the dialog opens.
		/// </summary>
		private void mnVario_Click(object sender, EventArgs e)
		{
			int BlankNaN=countNaNData();
			if (dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Columns.Count >= 3 && dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Rows.Count -BlankNaN> 1)
			{
				mainTab.SelectedIndex = 1;
				CurrentData = new double[dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Rows.Count-BlankNaN, dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Columns.Count];
				LanratoObject GO = new LanratoObject();
				GO.DataFilter = new LanratoData();
				GO.DataFilter.DataSheetName = dataSheets.ActiveWorkbook.ActiveSheet.Name;
				GO.OutCome = new LanratoViewer();
				GO.Process = new LanratoProcessor();
				GO.Process.VarioSettings = new LanratoVariogram();
				GO.OutCome.LabelsVAlign = 2;
				GO.OutCome.LabelsHAlign = 1;
				GO.OutCome.LabelsYDecimal = 3;
				GO.OutCome.LabelsXShow = false;
				GO.OutCome.LabelsYShow = true;
				GO.OutCome.LabelsZShow = false;
				GO.OutCome.LabelsWShow = false;
				GO.OutCome.BarsShow = false;
				GO.OutCome.CurvesShow = true;
                GO.OutCome.LabelDecimalPlaces = 4;
				GO.ID = lastID;
				collectData(CurrentData);
				if (CurrentData != null)
				{
					statusLabel.Text = "Variography";
					Model_Setting MS = new Model_Setting(CurrentData, ref GO, ref statusLabel, ref pgsProg, null);
					MS.Text += " - Variogram";
					if (MS.ShowDialog() == DialogResult.OK)
					{
						lastID++;
						ObjectsArr.Add(GO);
						lstObjects.Items.Add(GO.ID + "-" + GO.OutCome.Title, 2);
						lstObjects.Items[lstObjects.Items.Count - 1].Selected = true;
						Dirty = true;
					}
					MS.Dispose();
				}
			}
			else
			{
				MessageBox.Show("Data file does not contain enough cells to read", "Lanrato project", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}
}

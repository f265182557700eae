/*
 * Menu handlers on the main form that build new model objects from the active data sheet: cross
 * validation of a kriging model, a remodeled 2D section through one, a sequential simulation, and
 * a single-point kriging estimate. They share one preparation sequence. First, countNaNData gives
 * the number of rows to leave out. Then CurrentData is sized from the used range minus that count
 * and filled by collectData. Finished objects get the next lastID, are appended to ObjectsArr and
 * lstObjects, and set Dirty. The status label and progress bar are passed by ref to the processing
 * classes so those can report progress.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using OWC11 = Microsoft.Office.Interop.Owc11;

namespace Lanrato
{
	public partial class Form1 : System.Windows.Forms.Form
	{

		#region " CROSS VALIDATION AND SECTIONS "

		/// <summary>
		/// Builds a cross validation object from the selected model. It re-reads that model's data
		/// sheet and removes outliers using the model's own filter flags. The kept rows go to
		/// CrossValid, reduced to the four mapped X, Y, Z, W columns.
		/// </summary>
		private void mnCrossValid_Click(object sender, System.EventArgs e)
		{
			if (lstObjects.SelectedItems.Count != 0)
			{
				LanratoObject obj=(LanratoObject)this.ObjectsArr[this.lstObjects.SelectedItems[0].Index];
				// Only plain kriging models qualify. Objects without kriging settings are refused,
				// and so are objects that also carry multi-model settings.
				if (obj.Process.KrigingSettings==null || obj.Process.MultiModelSettings!=null)
				{
					MessageBox.Show("Cross validation not available for this type of model.", "Lanrato Project", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					// Section objects are refused too, so cross validation always runs on a full
					// model.
					if (obj.Process.KrigingSettings.Section)
					{
						MessageBox.Show("Cross validation not available for this type of model.", "Lanrato Project", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					else
					{
						bool SheetFound=false;
						// OWC worksheet collections are 1-based, so index i is read as
						// Worksheets[i + 1]. Activating the match makes it the ActiveSheet used by
						// countNaNData and collectData below.
						for (int i=0; i < dataSheets.ActiveWorkbook.Worksheets.Count; i++)
						{
							OWC11.Worksheet ws=(OWC11.Worksheet)dataSheets.ActiveWorkbook.Worksheets[i + 1];
							if (ws.Name == obj.DataFilter.DataSheetName)
							{
								ws.Activate();
								SheetFound=true;
								break;
							}
						}	
						if (!SheetFound)
							MessageBox.Show("Setting is not available because related data sheet could not be found. It may be removed previously.", "Lanrato project", MessageBoxButtons.OK, MessageBoxIcon.Error);
						else
						{
							// At least three used columns and more than one row left after NaN
							// rows are needed. With fewer, the error box is shown and no object is
							// created.
							int TotalNaN=countNaNData();
							if (dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Columns.Count >= 3 && 
								dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Rows.Count-TotalNaN >1)
							{
								CurrentData=new double[dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Rows.Count - TotalNaN, dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Columns.Count];
								collectData(CurrentData);
								double Hi,Low;
								int CountD=0;
								// Slot 3 of DataColumns holds the value column. Its samples feed
								// StatisticParam, which supplies the min, max and quartiles used
								// as filter bounds.
								double[] SampleData=new double[CurrentData.GetLength(0)];
								for (int i=0; i < CurrentData.GetLength(0); i++)
									SampleData[i]=CurrentData[i, obj.DataFilter.DataColumns[3]];
								StatisticParam Stat=new StatisticParam(SampleData);
								// With no filter flag set, the bounds are the sample min and max,
								// so every row passes.
								Hi=Stat.Max;
								Low=Stat.Min;
							
								//filter data
								if (obj.DataFilter.NoHighSuspected)
								{
									// These fences lie three times the quartile-to-median gap
									// beyond each quartile. With Val25=10, Val50=12 and Val75=16,
									// Hi=16+3*4=28 and Low=10-3*2=4.
									Hi=Stat.Val75 + 3 * (Stat.Val75 - Stat.Val50);
									Low=Stat.Val25 - 3 * (Stat.Val50 - Stat.Val25);
								}
								// This is checked after NoHighSuspected, so if both flags are set
								// the tighter 1.5 factor wins. With the same quartiles, Hi=22 and
								// Low=7.
								if (obj.DataFilter.NoSuspected)
								{
									Hi=Stat.Val75 + 1.5 * (Stat.Val75 - Stat.Val50);
									Low=Stat.Val25 - 1.5 * (Stat.Val50 - Stat.Val25);
								}
								// The first pass only counts the rows inside [Low, Hi], because
								// FilteredData must be sized before the second pass copies them
								// in.
								for (int i=0; i < CurrentData.GetLength(0); i++)
								{
									if (CurrentData[i, obj.DataFilter.DataColumns[3]] <= Hi && CurrentData[i, obj.DataFilter.DataColumns[3]] >= Low)
										CountD++;
								}
								double[,] FilteredData=new double[CountD, 4];
								int CountI=0;
								for (int i=0; i < CurrentData.GetLength(0); i++)
								{
									if (CurrentData[i, obj.DataFilter.DataColumns[3]] <= Hi && CurrentData[i, obj.DataFilter.DataColumns[3]] >= Low)
									{
										for (int j=0; j < 4 ; j++)
										{
											// A column index of -1 marks an unmapped axis. Its
											// slot keeps the array default of 0.
											if (obj.DataFilter.DataColumns[j] != -1)
											{
												FilteredData[CountI, j]=CurrentData[i, obj.DataFilter.DataColumns[j]];
											}
										}
										CountI++;
									}
								}
								//create new object
								LanratoObject newObj=new LanratoObject();
								newObj.DataFilter=new LanratoData();
								newObj.DataFilter.DataSheetName=dataSheets.ActiveWorkbook.ActiveSheet.Name;
								newObj.OutCome=new LanratoViewer();
								newObj.Process=new LanratoProcessor();
								newObj.Process.CrossSettings=new LanratoPlot();
								// lastID is only advanced once the object has been added, so each
								// list entry keeps a distinct ID.
								newObj.ID=this.lastID;
								if (CurrentData!=null)
								{
									// CrossValid is constructed for its side effects on newObj,
									// which is passed by ref. The title it leaves in
									// newObj.OutCome is used for the list entry, with image index
									// 7.
									new CrossValid(FilteredData, obj, ref newObj, ref statusLabel, ref pgsProg);
									this.lastID++;
									this.ObjectsArr.Add(newObj);
									this.lstObjects.Items.Add(newObj.ID + "-" + newObj.OutCome.Title, 7);
									this.lstObjects.Items[this.lstObjects.Items.Count-1].Selected=true;
									this.Dirty=true;
								}	
							}
							else
								MessageBox.Show("Data file does not contain enough columns to read", "Failed to read Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}
			}
		}

		/// <summary>
		/// Asks the user for a plane and position, then re-krigs or re-simulates the selected model
		/// on that section. It uses the filtered source data with its axes reordered for the plane.
		/// The new object inherits the source's filter and kriging settings.
		/// </summary>
		private void mnSection_Click(object sender, System.EventArgs e)
		{
			if (lstObjects.SelectedItems.Count != 0)
			{
				LanratoObject sourceObj=(LanratoObject)this.ObjectsArr[this.lstObjects.SelectedItems[0].Index];
				// Objects without kriging settings, and existing sections, cannot be sectioned
				// again.
				if (sourceObj.Process.KrigingSettings==null)
				{
					MessageBox.Show("Remodeled sections are not available for this type of model.", "Lanrato Project", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					if (sourceObj.Process.KrigingSettings.Section)
					{
						MessageBox.Show("Remodeled sections are not available for this type of model.", "Lanrato Project", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					else
					{
						SectionDialog SD=new SectionDialog();
						// The dialog starts on plane 2 (the Z plane) at position 0.
						SD.Plane=2;
						SD.Position=0;
						SD.Text="Draw Section on " + sourceObj.OutCome.Title;
						if (SD.ShowDialog() == DialogResult.OK)
						{
							//search for current data
							bool SheetFound=false;
							for (int i=0; i < dataSheets.ActiveWorkbook.Worksheets.Count; i++)
							{
								OWC11.Worksheet ws=(OWC11.Worksheet)dataSheets.ActiveWorkbook.Worksheets[i + 1];
								if (ws.Name == sourceObj.DataFilter.DataSheetName)
								{
									ws.Activate();
									SheetFound=true;
									break;
								}
							}	
							// sectionObj is built here so that the plane branches below can set its
							// axis titles before the rest of it is filled.
							LanratoObject sectionObj=new LanratoObject();
							sectionObj.OutCome=new LanratoViewer();
							if (!SheetFound)
								MessageBox.Show("Setting is not available because related data sheet could not be found. It may be removed previously.", "Lanrato project", MessageBoxButtons.OK, MessageBoxIcon.Error);
							else
							{
								int TotalNaN=countNaNData();
								if (dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Columns.Count >= 3 && 
									dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Rows.Count-TotalNaN >1)
								{
									CurrentData=new double[dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Rows.Count - TotalNaN, dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Columns.Count];
									collectData(CurrentData);
									double Hi,Low;
									int CountD=0;
									double[] SampleData=new double[CurrentData.GetLength(0)];
									for (int i=0; i < CurrentData.GetLength(0); i++)
										SampleData[i]=CurrentData[i, sourceObj.DataFilter.DataColumns[3]];
									StatisticParam Stat=new StatisticParam(SampleData);
									Hi=Stat.Max;
									Low=Stat.Min;
							
									//filter data
									if (sourceObj.DataFilter.NoHighSuspected)
									{
										Hi=Stat.Val75 + 3 * (Stat.Val75 - Stat.Val50);
										Low=Stat.Val25 - 3 * (Stat.Val50 - Stat.Val25);
									}
									if (sourceObj.DataFilter.NoSuspected)
									{
										Hi=Stat.Val75 + 1.5 * (Stat.Val75 - Stat.Val50);
										Low=Stat.Val25 - 1.5 * (Stat.Val50 - Stat.Val25);
									}
									for (int i=0; i < CurrentData.GetLength(0); i++)
									{
										if (CurrentData[i, sourceObj.DataFilter.DataColumns[3]] <= Hi && CurrentData[i, sourceObj.DataFilter.DataColumns[3]] >= Low)
											CountD++;
									}
									//section type
									int[] SectionType=new int[4];
									if (SD.Plane == 0)
									{
										SectionType[0]=1; SectionType[1]=2; SectionType[2]=0; SectionType[3]=3;
										sectionObj.OutCome.AxisXTitle="Y";
										sectionObj.OutCome.AxisYTitle="Z";
										sectionObj.OutCome.LegendDescription="X=" + SD.Position;
									}
									else if (SD.Plane == 1)
									{
										SectionType[0]=0; SectionType[1]=2; SectionType[2]=1; SectionType[3]=3;
										sectionObj.OutCome.AxisXTitle="X";
										sectionObj.OutCome.AxisYTitle="Z";
										sectionObj.OutCome.LegendDescription="Y=" + SD.Position;
									}
									else
									{
										SectionType[0]=0; SectionType[1]=1; SectionType[2]=2; SectionType[3]=3;
										sectionObj.OutCome.AxisXTitle="X";
										sectionObj.OutCome.AxisYTitle="Y";
										sectionObj.OutCome.LegendDescription="Z=" + SD.Position;
									}
									double[,] FilteredData=new double[CountD, 4];
									int CountI=0;
									for (int i=0; i < CurrentData.GetLength(0); i++)
									{
										if (CurrentData[i, sourceObj.DataFilter.DataColumns[3]] <= Hi && CurrentData[i, sourceObj.DataFilter.DataColumns[3]] >= Low)
										{
											for (int j=0; j < 4; j++)
											{
												// Unlike cross validation, an unmapped axis is
												// written as an explicit 0 here.
												if (sourceObj.DataFilter.DataColumns[SectionType[j]] != -1)
												{
													FilteredData[CountI, j]=CurrentData[i, sourceObj.DataFilter.DataColumns[SectionType[j]]];
												}
												else
												{
													FilteredData[CountI, j]=0;
												}
											}
											CountI++;
										}
									}
									//set section
									sectionObj.Process=new LanratoProcessor();
									sectionObj.DataFilter=new LanratoData();
									// The source filter and kriging settings are copied, then
									// overridden: SectionsNo=1, Section=true, and BaseLeveL set to
									// the chosen position. This marks the object as a one-slice
									// section.
									sectionObj.CopyDatafilterFrom(sourceObj.DataFilter);
									sectionObj.Process.KrigingSettings=new LanratoKriging();
									sectionObj.Process.CopyKrigingSettingFrom(sourceObj.Process.KrigingSettings);
									sectionObj.Process.ProcessOutput=new LanratoOutput();
									sectionObj.OutCome.Title=sourceObj.OutCome.Title;
									sectionObj.ID=this.lastID;
									sectionObj.Process.KrigingSettings.SectionsNo=1;
									sectionObj.Process.KrigingSettings.Section=true;
									sectionObj.Process.KrigingSettings.BaseLeveL=SD.Position;
									sectionObj.OutCome.LabelDecimalPlaces=sourceObj.OutCome.LabelDecimalPlaces;
									if (CurrentData!=null)
									{
										//make custom data for each single object
										ArrayList ValidObjects=new ArrayList();
										// Only objects that carry variogram settings are passed to
										// Model_Setting.
										for (int i=0; i < this.ObjectsArr.Count; i++)
										{
											LanratoObject TmpObj=(LanratoObject)this.ObjectsArr[i];
											if (TmpObj.Process.VarioSettings!=null)
												ValidObjects.Add(TmpObj);
										}

										statusLabel.Text="Kriging";
										// Model_Setting receives the full CurrentData, not
										// FilteredData. The actual kriging or simulation below is
										// run on FilteredData.
										Model_Setting KM=new Model_Setting(CurrentData, ref sectionObj, ref statusLabel, ref pgsProg, ValidObjects);
										if (SD.Plane == 0)
										{
											// This reorders sectionObj's columns to match the
											// SectionType layout (Y, Z, X, W). When Z is unmapped
											// (-1), slot 1 keeps its old column.
											int X=sectionObj.DataFilter.DataColumns[0];
											int Y=sectionObj.DataFilter.DataColumns[1];
											int Z=sectionObj.DataFilter.DataColumns[2];
											int W=sectionObj.DataFilter.DataColumns[3];
											sectionObj.DataFilter.DataColumns[0]=Y;
											if (Z != -1)
												sectionObj.DataFilter.DataColumns[1]=Z;
											sectionObj.DataFilter.DataColumns[2]=X;
											sectionObj.DataFilter.DataColumns[3]=W;
											sectionObj.Process.KrigingSettings.SectionSource="section on " + sourceObj.OutCome.Title + ", while X=" + SD.Position;
										}
										else if (SD.Plane == 1)
										{
											int X=sectionObj.DataFilter.DataColumns[0];
											int Y=sectionObj.DataFilter.DataColumns[1];
											int Z=sectionObj.DataFilter.DataColumns[2];
											int W=sectionObj.DataFilter.DataColumns[3];
											sectionObj.DataFilter.DataColumns[0]=X;
											if (Z != -1)
												sectionObj.DataFilter.DataColumns[1]=Z;
											sectionObj.DataFilter.DataColumns[2]=Y;
											sectionObj.DataFilter.DataColumns[3]=W;
											sectionObj.Process.KrigingSettings.SectionSource="section on " + sourceObj.OutCome.Title + ", while Y=" + SD.Position;
										}
										else
											sectionObj.Process.KrigingSettings.SectionSource="section on " + sourceObj.OutCome.Title + ", while Z=" + SD.Position;
										// The source's Simulation flag decides whether the section
										// is estimated by Kriging or generated by Simulate, and it
										// sets the dialog caption to match.
										if (sourceObj.Process.KrigingSettings.Simulation)
											KM.Text+=" - Section on Simulated Model";
										else
											KM.Text+=" - Section on Estimated Model";
										if (KM.ShowDialog()  == DialogResult.OK)
										{
											if (!(sourceObj.Process.KrigingSettings.Simulation))
											{
												statusLabel.Text="Kriging";
												new Kriging(FilteredData, ref sectionObj, ref statusLabel, ref pgsProg);
												// The section's user W range is widened to include
												// the source's range. For example, a section max of
												// 8 with a source max of 10 becomes 10. A range that
												// is already wider is kept.
												if (sectionObj.Process.ProcessOutput.WUserMax < sourceObj.Process.ProcessOutput.WUserMax)
													sectionObj.Process.ProcessOutput.WUserMax=sourceObj.Process.ProcessOutput.WUserMax;
												if (sectionObj.Process.ProcessOutput.WUserMin > sourceObj.Process.ProcessOutput.WUserMin)
													sectionObj.Process.ProcessOutput.WUserMin=sourceObj.Process.ProcessOutput.WUserMin;
												sectionObj.OutCome.Title="Estimated Section_" + sectionObj.ID + "\n(on " + sourceObj.OutCome.Title + ")";
												sectionObj.Process.KrigingSettings.SectionSource="Estimated " + sectionObj.Process.KrigingSettings.SectionSource;
											}
											else
											{
												statusLabel.Text="Kriging";
												// Simulate mirrors the Kriging branch: FilteredData
												// is used and sectionObj is updated through the ref.
												new Simulate(FilteredData, ref sectionObj, ref statusLabel, ref pgsProg);
												if (sectionObj.Process.ProcessOutput.WUserMax < sourceObj.Process.ProcessOutput.WUserMax)
													sectionObj.Process.ProcessOutput.WUserMax=sourceObj.Process.ProcessOutput.WUserMax;
												if (sectionObj.Process.ProcessOutput.WUserMin > sourceObj.Process.ProcessOutput.WUserMin)
													sectionObj.Process.ProcessOutput.WUserMin=sourceObj.Process.ProcessOutput.WUserMin;
												sectionObj.OutCome.Title="Simulated Section_" + sectionObj.ID + "\n(on " + sourceObj.OutCome.Title + ")";
												sectionObj.Process.KrigingSettings.SectionSource="Simulated " + sectionObj.Process.KrigingSettings.SectionSource;
											}
											// The section object is added to the list only when the
											// model dialog is confirmed.
											this.lastID++;
											this.ObjectsArr.Add(sectionObj);
											this.lstObjects.Items.Add(sectionObj.ID + "-" + sectionObj.OutCome.Title, 6);
											this.lstObjects.Items[this.lstObjects.Items.Count-1].Selected=true;
											this.Dirty=true;
										}
										// KM is disposed whether or not the dialog was confirmed.
										KM.Dispose();
									}
									sectionObj.DataFilter=null;
								}
								else
									MessageBox.Show("Data file does not contain enough columns to read", "Failed to read Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
						// SD is disposed on every path that reaches this point, including the ones
						// that showed an error box.
						SD.Dispose();
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// Creates a sequential simulation model from the active sheet. It does not use a selected
		/// object. All of its settings come from the defaults below and from the Model_Setting
		/// dialog.
		/// </summary>
		private void mnSimul_Click(object sender, System.EventArgs e)
		{
			int TotalNaN=countNaNData();
			if (dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Columns.Count >= 3 && 
				dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Rows.Count-TotalNaN >1)
			{
				// Switches the main tab to index 1 before the data are read and the dialog opens.
				this.mainTab.SelectedIndex=1;
				CurrentData=new double[dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Rows.Count - TotalNaN, dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Columns.Count];
				LanratoObject newObj=new LanratoObject();
				newObj.DataFilter=new LanratoData();
				newObj.DataFilter.DataSheetName=dataSheets.ActiveWorkbook.ActiveSheet.Name;
				newObj.OutCome=new LanratoViewer();
				newObj.Process=new LanratoProcessor();
				newObj.Process.KrigingSettings=new LanratoKriging();
				newObj.Process.KrigingSettings.Simulation=true;
				// Simulation defaults: four search sectors with six data in each. All labels,
				// lines, bars and curves are hidden, and labels use four decimal places.
				newObj.Process.KrigingSettings.SearchSectors=4;
				newObj.Process.KrigingSettings.DataInSectors=6;
				newObj.OutCome.LabelsXShow=false;
				newObj.OutCome.LabelsYShow=false;
				newObj.OutCome.LabelsZShow=false;
				newObj.OutCome.LabelsWShow=false;
				newObj.OutCome.LinesShow=false;
				newObj.OutCome.BarsShow=false;
				newObj.OutCome.CurvesShow=false;
				newObj.OutCome.LabelDecimalPlaces=4;
				newObj.ID=this.lastID;
				collectData(CurrentData);
				if (CurrentData!=null)
				{
					//make custom data for each single object
					ArrayList ValidObjects=new ArrayList();
					for (int i=0; i < this.ObjectsArr.Count; i++)
					{
						LanratoObject TmpObj=(LanratoObject)this.ObjectsArr[i];
						if (TmpObj.Process.VarioSettings!=null)
							ValidObjects.Add(TmpObj);
					}

					statusLabel.Text="Kriging";
					Model_Setting newObjFrm=new Model_Setting(CurrentData, ref newObj, ref this.statusLabel, ref this.pgsProg, ValidObjects);
					newObjFrm.Text+=" - Sequential Simulation";
					if (newObjFrm.ShowDialog() == DialogResult.OK)
					{
						// The progress bar's Tag is set to "cancel" when the run was cancelled. In
						// that case the object is dropped even though the dialog returned OK.
						if (this.pgsProg.Tag.ToString() != "cancel")
						{
							this.lastID++;
							this.ObjectsArr.Add(newObj);
							this.lstObjects.Items.Add(newObj.ID + "-" + newObj.OutCome.Title, 4);
							this.lstObjects.Items[this.lstObjects.Items.Count-1].Selected=true;
							this.Dirty=true;
						}
					}
					// The progress bar and status label are reset after every dialog, confirmed or
					// not. Clearing the Tag keeps a past cancel from affecting the next run.
					pgsProg.Tag="";
					pgsProg.Value=0;
					pgsProg.Visible=false;
					statusLabel.Text="Ready";		
					newObjFrm.Dispose();
				}
			}
			else
			{
				MessageBox.Show("Data file does not contain enough cells to read", "Lanrato project", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#region " SPECIFIED POINT "

		/// <summary>
		/// Estimates the value at one point chosen in PointEstimDlg and offers to copy it to the
		/// clipboard. The temporary object is never added to ObjectsArr, and lastID is not
		/// advanced.
		/// </summary>
		private void mnSpecifiedPoint_Click(object sender, System.EventArgs e)
		{
			// temp is passed by ref, so the dialog's X, Y, Z entries reach the kriging settings
			// through SpecifiedPoint.
			LanratoPoint temp=new LanratoPoint(0,0,0,0);
			PointEstimDlg frmPointDlg=new PointEstimDlg(ref temp, dataSheets.ActiveWorkbook.ActiveSheet.Name);
			//get setup
			if (frmPointDlg.ShowDialog()==DialogResult.OK)
			{
				//extract values to local 2d array
				int TotalNaN=countNaNData();
				if(dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Columns.Count>=3 && dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Rows.Count-TotalNaN>1)
				{
					CurrentData=new double[dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Rows.Count- TotalNaN, dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Columns.Count];
					LanratoObject newObj=new LanratoObject();
					newObj.DataFilter=new LanratoData();
					newObj.DataFilter.DataSheetName=dataSheets.ActiveWorkbook.ActiveSheet.Name;
					newObj.OutCome=new LanratoViewer();
					newObj.Process=new LanratoProcessor();
					newObj.Process.KrigingSettings=new LanratoKriging();
					newObj.Process.KrigingSettings.Simulation=false;
					// Setting SpecifiedPoint makes this a point estimate. After the dialog, the
					// estimate is read from SpecifiedPoint.W.
					newObj.Process.KrigingSettings.SpecifiedPoint=temp;
					newObj.OutCome.LabelsXShow=false;
					newObj.OutCome.LabelsYShow=false;
					newObj.OutCome.LabelsZShow=false;
					newObj.OutCome.LabelsWShow=false;
					newObj.OutCome.LinesShow=false;
					newObj.OutCome.BarsShow=false;
					newObj.OutCome.CurvesShow=false;
					newObj.ID=this.lastID;
					collectData(CurrentData);
					if (CurrentData!=null)
					{
						//make custom data for each single object
						ArrayList ValidObjects=new ArrayList();
						for (int i=0; i < this.ObjectsArr.Count; i++)
						{
							LanratoObject TmpObj=(LanratoObject)this.ObjectsArr[i];
							if (TmpObj.Process.VarioSettings!=null)
								ValidObjects.Add(TmpObj);
						}

						statusLabel.Text="Kriging";
						Model_Setting point=new Model_Setting(CurrentData, ref newObj, ref statusLabel, ref pgsProg, ValidObjects);
						point.Text+=" - Specified Point Kriging Estimation";
						// The estimate is reported only when the dialog ran it.
						bool estimated = point.ShowDialog() == DialogResult.OK;
						// The dialog is disposed before the message box. Only newObj's settings
						// are read after this point.
						point.Dispose();
	
						//report to user
						if (estimated && MessageBox.Show("Estimated value at X= " + newObj.Process.KrigingSettings.SpecifiedPoint.X + ", Y= " + newObj.Process.KrigingSettings.SpecifiedPoint.Y + 
							", Z= " + newObj.Process.KrigingSettings.SpecifiedPoint.Z + " = " + newObj.Process.KrigingSettings.SpecifiedPoint.W +
							"\nDo you like to copy the value to clipboard?", "Lanrato Project", MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes)
							Clipboard.SetText(newObj.Process.KrigingSettings.SpecifiedPoint.W.ToString());
					}
				}
				else
				{
					MessageBox.Show("Data file does not contain enough cells to read", "Lanrato project", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			// frmPointDlg is disposed whether it was confirmed or cancelled.
			frmPointDlg.Dispose();
		}

		#endregion

	}
}

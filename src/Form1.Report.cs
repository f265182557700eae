/*
 * Builds and shows a report for the model currently selected in lstObjects. The handler reads that
 * object's settings and output and fills four text lists: title and type, data source, process
 * settings and results. It also fills three bitmaps: a snapshot of the chart panel and two small
 * previews. The first non-null settings block decides which kind of report is built, checked in
 * this order: PlotSettings, HystoSettings, VarioSettings, MultiModelSettings, KrigingSettings. The
 * lists and bitmaps go to a modal Reporter dialog, which is disposed once it closes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;



namespace Lanrato
{
	public partial class Form1 : System.Windows.Forms.Form
	{
  /// <summary>
  /// Menu handler that only acts when at least one list item is selected; with no selection it
  /// returns without doing anything.
  /// </summary>
  private void reportToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (lstObjects.SelectedItems.Count != 0)
			{
				// Only the first selected item is used. Its list index is also used as the index
				// into ObjectsArr, so the list order and the array order must match.
				LanratoObject tempObj = (LanratoObject)ObjectsArr[lstObjects.SelectedItems[0].Index];
				// The four lists become the report's sections in this order: title lines,
				// data-source lines, process-settings lines and result lines. A branch that has
				// nothing for a section leaves that list empty.
				ArrayList TextLines = new System.Collections.ArrayList();
				ArrayList DataSourceInfoLines = new System.Collections.ArrayList();
				ArrayList ProcessSettingsLines = new System.Collections.ArrayList();
				ArrayList ResultsLines = new System.Collections.ArrayList();
				// ModelMap matches the chart panel's current size so the viewer's image fits it
				// one to one; the two preview bitmaps have a fixed size of 120 by 100.
				Bitmap ModelMap = new Bitmap(pnlCharts.Width, pnlCharts.Height);
				// A branch sets a preview to null when it has no such image, and Reporter receives
				// that null. If no branch matches, both previews stay as blank bitmaps.
				Bitmap MVarioMap = new Bitmap(120, 100);
				Bitmap HystoMap = new Bitmap(120, 100);
				// tempSta is reused for every statistics block, and each block replaces it with a
				// new StatisticParam built from one column of values.
				Lanrato.StatisticParam tempSta;
				string tempString;

				// Post Map
				if (tempObj.Process.PlotSettings != null)
				{
					// Post map branch: statistics are computed here from the output points,
					// because no StatisticalParams strings are read in this branch.
					TextLines.Add("Model title: " + tempObj.OutCome.Title);
					TextLines.Add("Type: Post Map");
					// Data source properties
					DataSourceInfoLines.Add("Data source properties");
					DataSourceInfoLines.Add("Data source: Data sheet - " + tempObj.DataFilter.DataSheetName);

					// Statistical values of X
					double[] tempX = new double[tempObj.Process.ProcessOutput.OutDots.Length];
					// tempArr collects each output point as a row of X, Y, Z, W (columns 0 to 3).
					// The histogram step further down is built from these rows.
					double[,] tempArr = new double[tempObj.Process.ProcessOutput.OutDots.Length, 4];
					for (int i = 0; i < tempX.Length; i++)
					{
						tempX[i] = tempObj.Process.ProcessOutput.OutDots[i].X;
						tempArr[i, 0] = tempObj.Process.ProcessOutput.OutDots[i].X;
					}
					tempSta = new StatisticParam(tempX);
					tempString = "Max: " + tempSta.Max.ToString() + ", Min: " + tempSta.Min.ToString();
					DataSourceInfoLines.Add("X (E-W) range: " + tempString);

					// Statistical values of Y
					tempX = new double[tempObj.Process.ProcessOutput.OutDots.Length];
					for (int i = 0; i < tempX.Length; i++)
					{
						tempX[i] = tempObj.Process.ProcessOutput.OutDots[i].Y;
						tempArr[i, 1] = tempObj.Process.ProcessOutput.OutDots[i].Y;
					}
					tempSta = new StatisticParam(tempX);
					tempString = "Max: " + tempSta.Max.ToString() + ", Min: " + tempSta.Min.ToString();
					DataSourceInfoLines.Add("Y (N-S) range: " + tempString);

					// Statistical values of Z
					if (tempObj.DataFilter.DataColumns[2] != -1)
					{
						// DataColumns[2] equal to -1 means there is no Z column. In that case no
						// elevation line is written, and column 2 of every tempArr row is filled
						// with -1 instead.
						tempX = new double[tempObj.Process.ProcessOutput.OutDots.Length];
						for (int i = 0; i < tempX.Length; i++)
						{
							tempX[i] = tempObj.Process.ProcessOutput.OutDots[i].Z;
							tempArr[i, 2] = tempObj.Process.ProcessOutput.OutDots[i].Z;
						}
						tempSta = new StatisticParam(tempX);
						tempString = "Max: " + tempSta.Max.ToString() + ", Min: " + tempSta.Min.ToString();
						DataSourceInfoLines.Add("Z (Elevation) range: " + tempString);
					}
					else
						for (int i = 0; i < tempX.Length; i++)
							tempArr[i, 2] = -1;

					// Statistical values of W
					tempX = new double[tempObj.Process.ProcessOutput.OutDots.Length];
					// W is the data value column, and the full statistics set below is computed
					// from it.
					for (int i = 0; i < tempX.Length; i++)
					{
						tempX[i] = tempObj.Process.ProcessOutput.OutDots[i].W;
						tempArr[i, 3] = tempObj.Process.ProcessOutput.OutDots[i].W;
					}
					tempSta = new StatisticParam(tempX);
					// The multi-line block joins the statistics with "\n", so the report shows one
					// value per line, for example "  n: 40" followed by " Max: …".
					tempString = "  n: " + tempSta.N.ToString() +
						"\n Max: " + tempSta.Max.ToString() + "\n Min: " + tempSta.Min.ToString() +
						"\n Average: " + tempSta.Average.ToString() + "\n Standard deviation: " + tempSta.StdDev.ToString() +
						"\n Skewness: " + tempSta.Sqewness.ToString() + "\n Kurtosis: " + tempSta.Kurtosis.ToString() +
						"\n CV: " + tempSta.CV.ToString() +
						"\n 25%: " + tempSta.Val25.ToString() +
						"\n 50%: " + tempSta.Val50.ToString() +
						"\n 75%: " + tempSta.Val75.ToString();
					DataSourceInfoLines.Add("Data set statistics:\n" + tempString);

					// The two filter flags are independent, so both notes can appear, one of them,
					// or neither.
					if (tempObj.DataFilter.NoHighSuspected)
						DataSourceInfoLines.Add("High suspected values have been removed.");
					if (tempObj.DataFilter.NoSuspected)
						DataSourceInfoLines.Add("Suspected values have been removed.");

					// Since there is no process, the hystogram
					// will be created with default group No = 10
					LanratoObject tempObj1 = new LanratoObject();
					// A throwaway LanratoObject holds only histogram settings with 10 groups. It
					// is passed by ref to Hystogram, and afterwards its ProcessOutput.OutDots are
					// read for the preview.
					tempObj1.Process = new LanratoProcessor();
					tempObj1.Process.HystoSettings = new LanratoHystogram();
					tempObj1.Process.HystoSettings.GroupsNo = 10;
					// The Hystogram instance itself is discarded; the only result used later is
					// what ends up in tempObj1.
					new Hystogram(tempArr, ref tempObj1);

					// Update preview bitmaps
					drawParam(tempObj1.Process.ProcessOutput.OutDots, MVarioMap);
					// A post map has one preview, drawn into MVarioMap, so the histogram slot is
					// sent to Reporter as null.
					HystoMap = null;
				}

				// Hystogram
				else if (tempObj.Process.HystoSettings != null)
				{
					// Histogram branch: the range and statistics lines are read as prepared
					// strings from StatisticalParams. Indexes 0 to 3 hold X, Y, Z and data
					// statistics, and index 2 is read only when a Z column exists.
					TextLines.Add("Model title: " + tempObj.OutCome.Title);
					TextLines.Add("Type: Distribution chart");
					// Data source properties
					DataSourceInfoLines.Add("Data source properties");
					DataSourceInfoLines.Add("Data source: Data sheet - " + tempObj.DataFilter.DataSheetName);
					DataSourceInfoLines.Add("X (E-W) range: " + tempObj.Process.ProcessOutput.StatisticalParams[0]);
					DataSourceInfoLines.Add("Y (N-S) range: " + tempObj.Process.ProcessOutput.StatisticalParams[1]);
					if (tempObj.DataFilter.DataColumns[2] != -1)
						DataSourceInfoLines.Add("Z (Elevation) range: " + tempObj.Process.ProcessOutput.StatisticalParams[2]);
					DataSourceInfoLines.Add("Data set statistics:\n" + tempObj.Process.ProcessOutput.StatisticalParams[3]);
					if (tempObj.DataFilter.NoHighSuspected)
						DataSourceInfoLines.Add("High suspected values have been removed.");
					if (tempObj.DataFilter.NoSuspected)
						DataSourceInfoLines.Add("Suspected values have been removed.");

					// Process Settings
					ProcessSettingsLines.Add("Process Settings");
					// The groups count is listed only for the binned chart types; the two
					// probability-plot types leave it out.
					ProcessSettingsLines.Add("Chart type: " + tempObj.Process.HystoSettings.HystoType.ToString());
					if (tempObj.Process.HystoSettings.HystoType != HystogramType.ProbabilityPlot &&
						tempObj.Process.HystoSettings.HystoType != HystogramType.NormalizeProbabilityPlot)
						ProcessSettingsLines.Add("Groups No: " + tempObj.Process.HystoSettings.GroupsNo.ToString());

					// Results
					ResultsLines.Add("Chart values");
					// The result summary is the max, min and average of the Y values of the
					// chart's output points.
					double[] tempStr = new double[tempObj.Process.ProcessOutput.OutDots.Length];
					for (int i = 0; i < tempStr.Length; i++)
						tempStr[i] = tempObj.Process.ProcessOutput.OutDots[i].Y;
					tempSta = new StatisticParam(tempStr);
					tempString = "Max: " + tempSta.Max.ToString() + "\nMin: " + tempSta.Min.ToString() + "\nAverage: " + tempSta.Average.ToString();
					ResultsLines.Add(tempString);

					// Update Preview Images
					MVarioMap = null;
					HystoMap = null;
				}

				// Variogram model
				else if (tempObj.Process.VarioSettings != null)
				{
					TextLines.Add("Model title: " + tempObj.OutCome.Title);
					TextLines.Add("Type: Variogram model");
					// Data Source properties
					DataSourceInfoLines.Add("Data source properties");
					DataSourceInfoLines.Add("Data source: Data sheet - " + tempObj.DataFilter.DataSheetName);
					DataSourceInfoLines.Add("X (E-W) range: " + tempObj.Process.ProcessOutput.StatisticalParams[0]);
					DataSourceInfoLines.Add("Y (N-S) range: " + tempObj.Process.ProcessOutput.StatisticalParams[1]);
					if (tempObj.DataFilter.DataColumns[2] != -1)
						DataSourceInfoLines.Add("Z (Elevation) range: " + tempObj.Process.ProcessOutput.StatisticalParams[2]);
					DataSourceInfoLines.Add("Data set statistics:\n" + tempObj.Process.ProcessOutput.StatisticalParams[3]);
					if (tempObj.DataFilter.NoHighSuspected)
						DataSourceInfoLines.Add("High suspected values have been removed.");
					if (tempObj.DataFilter.NoSuspected)
						DataSourceInfoLines.Add("Suspected values have been removed.");

					// Exactly one read-mode line is added. Indicator mode is checked before log
					// mode, and raw data is the fallback when neither flag is set.
					if (tempObj.Process.VarioSettings.ReadDataAsIndic)
						DataSourceInfoLines.Add("Data read mode: Indicator");
					else if (tempObj.Process.VarioSettings.ReadDataAsLog)
						DataSourceInfoLines.Add("Data read mode: Logaritmic");
					else
						DataSourceInfoLines.Add("Data read mode: Raw data");

					// Process Settings
					ProcessSettingsLines.Add("Process Settings");
					if (tempObj.Process.VarioSettings.ReadDataAsLog)
						ProcessSettingsLines.Add("Data read mode: Normalized");
					else if (tempObj.Process.VarioSettings.ReadDataAsIndic)
						ProcessSettingsLines.Add("Data read mode: Indicated, Threshold: " + tempObj.Process.VarioSettings.Thresh.ToString());
					else
						ProcessSettingsLines.Add("Data read mode: Raw data");
					// The direction and tolerance values get a degree sign appended, and the lag
					// tolerance gets a percent sign. The lag itself is printed as stored, with no
					// unit.
					ProcessSettingsLines.Add("Horizontal search direction: " + tempObj.Process.VarioSettings.HSearchDirect.ToString() + "°");
					ProcessSettingsLines.Add("Horizontal search direction tolerance: " + tempObj.Process.VarioSettings.HSearchDirectTol.ToString() + "°");
					ProcessSettingsLines.Add("Horizontal search lag: " + tempObj.Process.VarioSettings.HSearchLag.ToString());
					ProcessSettingsLines.Add("Horizontal search lag tolerance: " + tempObj.Process.VarioSettings.SearchLagTol.ToString() + "%");
					if (tempObj.DataFilter.DataColumns[2] != -1)
					{
						ProcessSettingsLines.Add("Vertical search direction: " + tempObj.Process.VarioSettings.VSearchDirect.ToString() + "°");
						ProcessSettingsLines.Add("Vertical search direction tolerance: " + tempObj.Process.VarioSettings.VSearchDirectTol.ToString() + "°");
						ProcessSettingsLines.Add("Vertical search lag: " + tempObj.Process.VarioSettings.VSearchLag.ToString());
						// The vertical search lines are added only when the data has a Z column.
						ProcessSettingsLines.Add("Vertical search lag tolerance: " + tempObj.Process.VarioSettings.SearchLagTol.ToString() + "%");
					}
					ProcessSettingsLines.Add("Number of lags to search: " + tempObj.Process.VarioSettings.MaxLagNum.ToString());
					// The Mannualomdel flag chooses between the manual and automatic fitting-mode
					// lines.
					if (tempObj.Process.VarioSettings.Mannualomdel)
						ProcessSettingsLines.Add("Variogram curve fitting mode: Mannual");
					else
						ProcessSettingsLines.Add("Variogram curve fitting mode: Automatic");
					// ModelType codes 0 to 7 map to Linear, Power, Spherical, Quadratic,
					// Exponantial, Gaussian, Logarithmic and HoleEffect. Any other code adds no
					// model-type line.
					if (tempObj.Process.VarioSettings.ModelType == 0)
						ProcessSettingsLines.Add("Variogram model type: Linear");
					else if (tempObj.Process.VarioSettings.ModelType == 1)
						ProcessSettingsLines.Add("Variogram model type: Power");
					else if (tempObj.Process.VarioSettings.ModelType == 2)
						ProcessSettingsLines.Add("Variogram model type: Spherical");
					else if (tempObj.Process.VarioSettings.ModelType == 3)
						ProcessSettingsLines.Add("Variogram model type: Quadratic");
					else if (tempObj.Process.VarioSettings.ModelType == 4)
						ProcessSettingsLines.Add("Variogram model type: Exponantial");
					else if (tempObj.Process.VarioSettings.ModelType == 5)
						ProcessSettingsLines.Add("Variogram model type: Gaussian");
					else if (tempObj.Process.VarioSettings.ModelType == 6)
						ProcessSettingsLines.Add("Variogram model type: Logarithmic");
					else if (tempObj.Process.VarioSettings.ModelType == 7)
						ProcessSettingsLines.Add("Variogram model type: HoleEffect");

					// Results
					ResultsLines.Add("Model properties");
					// The fitted coefficients C0, C and A are read from VarioSettings and printed
					// with default ToString formatting.
					ResultsLines.Add("Coefficients: ");
					ResultsLines.Add("    C0: " + tempObj.Process.VarioSettings.C0.ToString());
					ResultsLines.Add("    C: " + tempObj.Process.VarioSettings.C.ToString());
					ResultsLines.Add("    A: " + tempObj.Process.VarioSettings.A.ToString());
					// The variogram summary takes the max, min and average of the Y values of the
					// output points.
					double[] tempStr = new double[tempObj.Process.ProcessOutput.OutDots.Length];
					for (int i = 0; i < tempStr.Length; i++)
						tempStr[i] = tempObj.Process.ProcessOutput.OutDots[i].Y;
					tempSta = new StatisticParam(tempStr);
					tempString = "Max value: " + tempSta.Max.ToString() + "\nMin value: " + tempSta.Min.ToString() + "\nAverage: " + tempSta.Average.ToString();
					ResultsLines.Add(tempString);

					// Preview images
					MVarioMap = null;
					HystoMap = null;
				}

				// Multi Model
				else if (tempObj.Process.MultiModelSettings != null)
				{
					// Only the part of the title before the first newline is kept. For example,
					// "Sum model\nA+B" is reported as "Model title: Sum model".
					if (tempObj.OutCome.Title.Contains("\n"))
						TextLines.Add("Model title: " + tempObj.OutCome.Title.Remove(tempObj.OutCome.Title.IndexOf("\n")));
					else
						TextLines.Add("Model title: " + tempObj.OutCome.Title);
					TextLines.Add("Type: Multi Model");
					DataSourceInfoLines.Add("Data source models:");
					// SourceData is added as one already formatted entry, and Equation is reported
					// as stored.
					DataSourceInfoLines.Add(tempObj.Process.MultiModelSettings.SourceData);
					DataSourceInfoLines.Add("Used equation: " + tempObj.Process.MultiModelSettings.Equation);
					// Results
					ResultsLines.Add("Model properties");
					// A multi model grid is always reported as a single layer, so the third size
					// is fixed at 1.
					ResultsLines.Add("    Grid size: " + tempObj.Process.MultiModelSettings.Grid.X + " x " + tempObj.Process.MultiModelSettings.Grid.Y + " x 1");

					// Both buffers are sized for every node of the three-dimensional SectionGrids
					// array. Only the first count entries get filled by the loop below.
					double[] tempStr = new double[tempObj.Process.ProcessOutput.SectionGrids.GetLength(0) * tempObj.Process.ProcessOutput.SectionGrids.GetLength(1) * tempObj.Process.ProcessOutput.SectionGrids.GetLength(2)];
					double[,] tempArr1 = new double[tempObj.Process.ProcessOutput.SectionGrids.GetLength(0) * tempObj.Process.ProcessOutput.SectionGrids.GetLength(1) * tempObj.Process.ProcessOutput.SectionGrids.GetLength(2), 4];
					// count ends as the number of finite nodes and also marks how far the buffers
					// were filled.
					int count = 0;
					// Nodes whose W is NaN or infinite are skipped. The rest are packed in i, j, k
					// order, with W going into tempStr and X, Y, Z, W going into tempArr1.
					for (int i = 0; i < tempObj.Process.ProcessOutput.SectionGrids.GetLength(0); i++)
						for (int j = 0; j < tempObj.Process.ProcessOutput.SectionGrids.GetLength(1); j++)
							for (int k = 0; k < tempObj.Process.ProcessOutput.SectionGrids.GetLength(2); k++)
								if (!(double.IsNaN(tempObj.Process.ProcessOutput.SectionGrids[i, j, k].W)
									|| double.IsInfinity(tempObj.Process.ProcessOutput.SectionGrids[i, j, k].W)))
								{
									tempStr[count] = tempObj.Process.ProcessOutput.SectionGrids[i, j, k].W;
									tempArr1[count, 0] = tempObj.Process.ProcessOutput.SectionGrids[i, j, k].X;
									tempArr1[count, 1] = tempObj.Process.ProcessOutput.SectionGrids[i, j, k].Y;
									tempArr1[count, 2] = tempObj.Process.ProcessOutput.SectionGrids[i, j, k].Z;
									tempArr1[count, 3] = tempObj.Process.ProcessOutput.SectionGrids[i, j, k].W;
									count++;
								}
					// The filled part is copied into arrays of exactly count entries, so the
					// statistics and the histogram never see the unfilled zero rows. If count is
					// 0, both arrays are empty.
					double[] str = new double[count];
					double[,] arr2 = new double[count, 4];
					for (int i = 0; i < count; i++)
					{
						str[i] = tempStr[i];
						arr2[i, 0] = tempArr1[i, 0];
						arr2[i, 1] = tempArr1[i, 1];
						arr2[i, 2] = tempArr1[i, 2];
						arr2[i, 3] = tempArr1[i, 3];
					}
					tempSta = new StatisticParam(str);
					// The final line reports the skipped nodes as the buffer length minus count.
					// For example, a 10 by 10 by 1 grid with 3 NaN nodes gives n: 97 and "3 grid
					// points have no calculated value."
					tempString = "  n: " + tempSta.N.ToString() +
						"\n Max: " + tempSta.Max.ToString() + "\n Min: " + tempSta.Min.ToString() +
						"\n Average: " + tempSta.Average.ToString() + "\n Standard deviation: " + tempSta.StdDev.ToString() +
						"\n Skewness: " + tempSta.Sqewness.ToString() + "\n Kurtosis: " + tempSta.Kurtosis.ToString() +
						"\n CV: " + tempSta.CV.ToString() +
						"\n 25%: " + tempSta.Val25.ToString() +
						"\n 50%: " + tempSta.Val50.ToString() +
						"\n 75%: " + tempSta.Val75.ToString() +
						"\n " + (tempStr.Length - str.Length).ToString() + " grid points have no calculated value.";
					ResultsLines.Add("Model values statistics:\n" + tempString);
					// Model image to veiw in report
					// Since there is no process, the hystogram
					// will be created with default group No = 10

					LanratoObject tempObj1 = new LanratoObject();
					tempObj1.Process = new LanratoProcessor();
					tempObj1.Process.HystoSettings = new LanratoHystogram();
					tempObj1.Process.HystoSettings.GroupsNo = 10;
					// The histogram preview is built from the compacted finite rows only.
					new Hystogram(arr2, ref tempObj1);

					// Update preview bitmaps
					drawParam(tempObj1.Process.ProcessOutput.OutDots, HystoMap);
					// A multi model has only the histogram preview, so the MVarioMap slot is sent
					// to Reporter as null.
					MVarioMap = null;
				}

				// Kriging Model
				else if (tempObj.Process.KrigingSettings != null)
				{
					// Kriging branch: the title is cut at the first newline, in the same way as
					// the multi model title.
					if (tempObj.OutCome.Title.Contains("\n"))
						TextLines.Add("Model title: " + tempObj.OutCome.Title.Remove(tempObj.OutCome.Title.IndexOf("\n")));
					else
						TextLines.Add("Model title: " + tempObj.OutCome.Title);
					// A non-section kriging model is labelled Simulated when Simulation is set,
					// otherwise Estimation Variance when VarianceModel is set, otherwise
					// Estimated. A section model uses SectionSource as its type text.
					if (!tempObj.Process.KrigingSettings.Section)
					{
						if (tempObj.Process.KrigingSettings.Simulation)
							TextLines.Add("Type: Simulated Model");
						else if (tempObj.Process.KrigingSettings.VarianceModel)
							TextLines.Add("Type: Estmation Variance Model");
						else
							TextLines.Add("Type: Estimated Model");
					}
					else
					{
						TextLines.Add("Type: " + tempObj.Process.KrigingSettings.SectionSource);
					}
					// Data source
					DataSourceInfoLines.Add("Data source properties");
					// DataSourceInfoLines[1] is always the line added here, because index 0 is the
					// heading just above. The two edits below depend on that position.
					if (!tempObj.Process.KrigingSettings.Section)
						DataSourceInfoLines.Add("Data source: Data sheet - " + tempObj.DataFilter.DataSheetName);
					else
						DataSourceInfoLines.Add("Data source: " + tempObj.Process.KrigingSettings.SectionSource.Substring(18).Trim());
					// Text from SectionSource starts at character 18, so SectionSource must be at
					// least 18 characters long or Substring throws. A leading "on " is then
					// dropped from the result.
					if (DataSourceInfoLines[1].ToString().Contains("Data source: on "))
						DataSourceInfoLines[1] = DataSourceInfoLines[1].ToString().Replace("Data source: on ", "Data source: ");
					// Everything from ", while" onward is cut off. For example, "Data source: X,
					// while Y" becomes "Data source: X".
					if (DataSourceInfoLines[1].ToString().Contains(", while"))
						DataSourceInfoLines[1] = DataSourceInfoLines[1].ToString().Remove(DataSourceInfoLines[1].ToString().IndexOf(", while"));
					// Only non-section models get per-axis ranges, data statistics and the
					// MVarioMap preview computed from OutDots. These follow the same steps as the
					// post map branch.
					if (!tempObj.Process.KrigingSettings.Section)
					{
						// Statistical values of X
						double[] tempX = new double[tempObj.Process.ProcessOutput.OutDots.Length];
						// Rows of X, Y, Z, W are collected here for the histogram preview that is
						// drawn into MVarioMap.
						double[,] tempArr = new double[tempObj.Process.ProcessOutput.OutDots.Length, 4];
						for (int i = 0; i < tempX.Length; i++)
						{
							tempX[i] = tempObj.Process.ProcessOutput.OutDots[i].X;
							tempArr[i, 0] = tempObj.Process.ProcessOutput.OutDots[i].X;
						}
						tempSta = new StatisticParam(tempX);
						tempString = "Max: " + tempSta.Max.ToString() + ", Min: " + tempSta.Min.ToString();
						DataSourceInfoLines.Add("X (E-W) range: " + tempString);

						// Statistical values of Y
						tempX = new double[tempObj.Process.ProcessOutput.OutDots.Length];
						for (int i = 0; i < tempX.Length; i++)
						{
							tempX[i] = tempObj.Process.ProcessOutput.OutDots[i].Y;
							tempArr[i, 1] = tempObj.Process.ProcessOutput.OutDots[i].Y;
						}
						tempSta = new StatisticParam(tempX);
						tempString = "Max: " + tempSta.Max.ToString() + ", Min: " + tempSta.Min.ToString();
						DataSourceInfoLines.Add("Y (N-S) range: " + tempString);

						// Statistical values of Z
						if (tempObj.DataFilter.DataColumns[2] != -1)
						{
							tempX = new double[tempObj.Process.ProcessOutput.OutDots.Length];
							for (int i = 0; i < tempX.Length; i++)
							{
								tempX[i] = tempObj.Process.ProcessOutput.OutDots[i].Z;
								tempArr[i, 2] = tempObj.Process.ProcessOutput.OutDots[i].Z;
							}
							tempSta = new StatisticParam(tempX);
							tempString = "Max: " + tempSta.Max.ToString() + ", Min: " + tempSta.Min.ToString();
							DataSourceInfoLines.Add("Z (Elevation) range: " + tempString);
						}
						else
							for (int i = 0; i < tempX.Length; i++)
								tempArr[i, 2] = -1;

						// Statistical values of W
						tempX = new double[tempObj.Process.ProcessOutput.OutDots.Length];
						for (int i = 0; i < tempX.Length; i++)
						{
							tempX[i] = tempObj.Process.ProcessOutput.OutDots[i].W;
							tempArr[i, 3] = tempObj.Process.ProcessOutput.OutDots[i].W;
						}
						tempSta = new StatisticParam(tempX);
						tempString = "  n: " + tempSta.N.ToString() +
							"\n Max: " + tempSta.Max.ToString() + "\n Min: " + tempSta.Min.ToString() +
							"\n Average: " + tempSta.Average.ToString() + "\n Standard deviation: " + tempSta.StdDev.ToString() +
							"\n Skewness: " + tempSta.Sqewness.ToString() + "\n Kurtosis: " + tempSta.Kurtosis.ToString() +
							"\n CV: " + tempSta.CV.ToString() +
							"\n 25%: " + tempSta.Val25.ToString() +
							"\n 50%: " + tempSta.Val50.ToString() +
							"\n 75%: " + tempSta.Val75.ToString();
						DataSourceInfoLines.Add("Data set statistics:\n" + tempString);
						// Since there is no process, the hystogram
						// will be created with default group No = 10
						LanratoObject tempObj1 = new LanratoObject();
						tempObj1.Process = new LanratoProcessor();
						tempObj1.Process.HystoSettings = new LanratoHystogram();
						tempObj1.Process.HystoSettings.GroupsNo = 10;
						// The preview uses a fresh 10-group histogram object, in the same way as
						// the post map branch.
						new Hystogram(tempArr, ref tempObj1);

						// Update preview bitmaps
						drawParam(tempObj1.Process.ProcessOutput.OutDots, MVarioMap);

						if (tempObj.DataFilter.NoHighSuspected)
							DataSourceInfoLines.Add("High suspected values have been removed.");
						if (tempObj.DataFilter.NoSuspected)
							DataSourceInfoLines.Add("Suspected values have been removed.");
					}
					else
					{
						// Section models have no point preview, so MVarioMap is sent to Reporter
						// as null.
						MVarioMap = null;
					}

					// The whole process-settings section is written only when A_Rose is set.
					// Otherwise ProcessSettingsLines stays empty.
					if (tempObj.Process.KrigingSettings.A_Rose != null)
					{
						// Process Settings
						ProcessSettingsLines.Add("Process Settings");
						// KrgModel 0 is ordinary, 1 is lognormal (back transformed or not), and 2
						// is indicator (random or fixed threshold). Other codes add no method
						// line.
						if (tempObj.Process.KrigingSettings.KrgModel == 0)
							ProcessSettingsLines.Add("    Kriging method: Ordinary");
						else if (tempObj.Process.KrigingSettings.KrgModel == 1)
						{
							if (tempObj.Process.KrigingSettings.BackTransform)
								ProcessSettingsLines.Add("    Kriging method: Lognormal, Back transformed model");
							else
								ProcessSettingsLines.Add("    Kriging method: Lognormal, Transformad model");
						}
						else if (tempObj.Process.KrigingSettings.KrgModel == 2)
						{
							if (tempObj.Process.KrigingSettings.RandThresh)
								ProcessSettingsLines.Add("    Kriging method: Indicator, Rendom threshold");
							else
								ProcessSettingsLines.Add("    Kriging method: Indicator, Threshold: " + tempObj.Process.KrigingSettings.Thresh.ToString());
						}
						ProcessSettingsLines.Add("Search options");
						// An ellipsoidal search prints the five AEllipse factors; otherwise a
						// circular search prints SearchRadius.
						if (tempObj.Process.KrigingSettings.SearchFromEllip)
						{
							ProcessSettingsLines.Add("   Ellipsical search area");
							ProcessSettingsLines.Add("   (a=" + tempObj.Process.KrigingSettings.AEllipse.A.ToString() + ", b=" + tempObj.Process.KrigingSettings.AEllipse.B.ToString()
								+ ", c=" + tempObj.Process.KrigingSettings.AEllipse.C.ToString() + ", Direction=" + tempObj.Process.KrigingSettings.AEllipse.Direction.ToString()
								+ ", Dip=" + tempObj.Process.KrigingSettings.AEllipse.Dip.ToString() + ")");
						}
						else
						{
							ProcessSettingsLines.Add("   Circular search area");
							ProcessSettingsLines.Add("   (r=" + tempObj.Process.KrigingSettings.SearchRadius.ToString() + ")");
						}
						ProcessSettingsLines.Add("    Search area has divided to " + tempObj.Process.KrigingSettings.SearchSectors.ToString() + " search sectors");
						// When UseAllData is set, the per-sector count is reported as all points
						// and DataInSectors is not shown.
						if (!tempObj.Process.KrigingSettings.UseAllData)
							ProcessSettingsLines.Add("    Number of data read from each sector: " + tempObj.Process.KrigingSettings.DataInSectors.ToString());
						else
							ProcessSettingsLines.Add("    Number of data read from each sector: All data points");
						ProcessSettingsLines.Add("Variogram settings");
						// VarModel uses the same 0 to 7 code table as the variogram ModelType;
						// other codes add no line.
						if (tempObj.Process.KrigingSettings.VarModel == 0)
							ProcessSettingsLines.Add("   Variogram model type: Linear");
						else if (tempObj.Process.KrigingSettings.VarModel == 1)
							ProcessSettingsLines.Add("  Variogram model type: Power");
						else if (tempObj.Process.KrigingSettings.VarModel == 2)
							ProcessSettingsLines.Add("  Variogram model type: Spherical");
						else if (tempObj.Process.KrigingSettings.VarModel == 3)
							ProcessSettingsLines.Add("  Variogram model type: Quadratic");
						else if (tempObj.Process.KrigingSettings.VarModel == 4)
							ProcessSettingsLines.Add("  Variogram model type: Exponantial");
						else if (tempObj.Process.KrigingSettings.VarModel == 5)
							ProcessSettingsLines.Add("  Variogram model type: Gaussian");
						else if (tempObj.Process.KrigingSettings.VarModel == 6)
							ProcessSettingsLines.Add("  Variogram model type: Logarithmic");
						else if (tempObj.Process.KrigingSettings.VarModel == 7)
							ProcessSettingsLines.Add("  Variogram model type: HoleEffect");
						// With VarFromEllip set, A, C0 and C are each described by an ellipse with
						// five factors. Otherwise the three single values are printed.
						if (tempObj.Process.KrigingSettings.VarFromEllip)
						{
							ProcessSettingsLines.Add("    Variogram settings obtain hemogeneity");
							ProcessSettingsLines.Add("        'A' ellipsoid factors: a= " + tempObj.Process.KrigingSettings.AEllipse.A +
								", b= " + tempObj.Process.KrigingSettings.AEllipse.B + ", c= " + tempObj.Process.KrigingSettings.AEllipse.C
								+ ", Direction= " + tempObj.Process.KrigingSettings.AEllipse.Direction + ", Dip= " + tempObj.Process.KrigingSettings.AEllipse.Dip);
							ProcessSettingsLines.Add("        'C0' ellipsoid factors: a= " + tempObj.Process.KrigingSettings.C0Ellipse.A +
								", b= " + tempObj.Process.KrigingSettings.C0Ellipse.B + ", c= " + tempObj.Process.KrigingSettings.C0Ellipse.C
								+ ", Direction= " + tempObj.Process.KrigingSettings.C0Ellipse.Direction + ", Dip= " + tempObj.Process.KrigingSettings.C0Ellipse.Dip);
							ProcessSettingsLines.Add("        'C' ellipsoid factors: a= " + tempObj.Process.KrigingSettings.CEllipse.A +
								", b= " + tempObj.Process.KrigingSettings.CEllipse.B + ", c= " + tempObj.Process.KrigingSettings.CEllipse.C
								+ ", Direction= " + tempObj.Process.KrigingSettings.CEllipse.Direction + ", Dip= " + tempObj.Process.KrigingSettings.CEllipse.Dip);
						}
						else
						{
							ProcessSettingsLines.Add("    A: " + tempObj.Process.KrigingSettings.A.ToString());
							ProcessSettingsLines.Add("    C0: " + tempObj.Process.KrigingSettings.C0.ToString());
							ProcessSettingsLines.Add("    C: " + tempObj.Process.KrigingSettings.C.ToString());
						}
					}

					// Results
					ResultsLines.Add("Model properties");
					// The kriging grid size uses SectionsNo as its third dimension.
					ResultsLines.Add("    Grid size: " + tempObj.Process.KrigingSettings.Grid.X + " x " + tempObj.Process.KrigingSettings.Grid.Y + " x " + tempObj.Process.KrigingSettings.SectionsNo);
					// The log-transform note appears only for lognormal kriging that was not back
					// transformed.
					if (tempObj.Process.KrigingSettings.KrgModel == 1)
					{
						if (!tempObj.Process.KrigingSettings.BackTransform)
							ResultsLines.Add("    Log transformed model");
					}
					// Grid values are compacted here in the same way as in the multi model branch:
					// non-finite W nodes are dropped, and the skipped count is reported.
					double[] tempStr = new double[tempObj.Process.ProcessOutput.SectionGrids.GetLength(0) * tempObj.Process.ProcessOutput.SectionGrids.GetLength(1) * tempObj.Process.ProcessOutput.SectionGrids.GetLength(2)];
					double[,] tempArr1 = new double[tempObj.Process.ProcessOutput.SectionGrids.GetLength(0) * tempObj.Process.ProcessOutput.SectionGrids.GetLength(1) * tempObj.Process.ProcessOutput.SectionGrids.GetLength(2), 4];
					int count = 0;
					for (int i = 0; i < tempObj.Process.ProcessOutput.SectionGrids.GetLength(0); i++)
						for (int j = 0; j < tempObj.Process.ProcessOutput.SectionGrids.GetLength(1); j++)
							for (int k = 0; k < tempObj.Process.ProcessOutput.SectionGrids.GetLength(2); k++)
								if (!(double.IsNaN(tempObj.Process.ProcessOutput.SectionGrids[i, j, k].W)
									|| double.IsInfinity(tempObj.Process.ProcessOutput.SectionGrids[i, j, k].W)))
								{
									tempStr[count] = tempObj.Process.ProcessOutput.SectionGrids[i, j, k].W;
									tempArr1[count, 0] = tempObj.Process.ProcessOutput.SectionGrids[i, j, k].X;
									tempArr1[count, 1] = tempObj.Process.ProcessOutput.SectionGrids[i, j, k].Y;
									tempArr1[count, 2] = tempObj.Process.ProcessOutput.SectionGrids[i, j, k].Z;
									tempArr1[count, 3] = tempObj.Process.ProcessOutput.SectionGrids[i, j, k].W;
									count++;
								}
					double[] str = new double[count];
					double[,] arr2 = new double[count, 4];
					for (int i = 0; i < count; i++)
					{
						str[i] = tempStr[i];
						arr2[i, 0] = tempArr1[i, 0];
						arr2[i, 1] = tempArr1[i, 1];
						arr2[i, 2] = tempArr1[i, 2];
						arr2[i, 3] = tempArr1[i, 3];
					}
					// The statistics cover only the finite W values, so n equals count.
					tempSta = new StatisticParam(str);
					tempString = "  n: " + tempSta.N.ToString() +
						"\n Max: " + tempSta.Max.ToString() + "\n Min: " + tempSta.Min.ToString() +
						"\n Average: " + tempSta.Average.ToString() + "\n Standard deviation: " + tempSta.StdDev.ToString() +
						"\n Skewness: " + tempSta.Sqewness.ToString() + "\n Kurtosis: " + tempSta.Kurtosis.ToString() +
						"\n CV: " + tempSta.CV.ToString() +
						"\n 25%: " + tempSta.Val25.ToString() +
						"\n 50%: " + tempSta.Val50.ToString() +
						"\n 75%: " + tempSta.Val75.ToString() +
						"\n " + (tempStr.Length - str.Length).ToString() + " grid points have no calculated value.";
					ResultsLines.Add("Model values statistics:\n" + tempString);
					// Model image to veiw in report
					// Since there is no process, the hystogram
					// will be created with default group No = 10

					LanratoObject tempObj2 = new LanratoObject();
					tempObj2.Process = new LanratoProcessor();
					tempObj2.Process.HystoSettings = new LanratoHystogram();
					tempObj2.Process.HystoSettings.GroupsNo = 10;
					// The histogram preview for the kriging grid uses its own temporary object,
					// tempObj2, built from the compacted rows. Its result is drawn into HystoMap.
					new Hystogram(arr2, ref tempObj2);

					// Update preview bitmaps
					drawParam(tempObj2.Process.ProcessOutput.OutDots, HystoMap);
				}


				// From here on, the steps run for every report type and capture the chart panel
				// into ModelMap.
				Graphics tempGraphis;
				ChatViewer modelViewer;
				tempGraphis = Graphics.FromImage(ModelMap);
				// The first control on pnlCharts must be a ChatViewer, or this cast throws.
				modelViewer = (ChatViewer)(pnlCharts.Controls[0]);
				// The viewer paints its current chart through a Graphics object opened on
				// ModelMap.
				modelViewer.GetImage(tempGraphis);
				// The border stops one pixel short of the width and height because DrawRectangle
				// covers width plus one pixels, so the right and bottom edges stay inside the
				// bitmap.
				using (Pen border = new Pen(Color.Black))
					tempGraphis.DrawRectangle(border, 0, 0, ModelMap.Width - 1, ModelMap.Height - 1);
				// The Graphics is released before ModelMap is handed to Reporter, so the drawing
				// is finished when the dialog receives it.
				tempGraphis.Dispose();
				// Report form
				tempSta = null;
				// Reporter receives the four lists and the three bitmaps, and any of the preview
				// bitmaps may be null.
				Reporter rptr = new Reporter(TextLines, DataSourceInfoLines, ProcessSettingsLines, ResultsLines, ModelMap, MVarioMap, HystoMap);
				// ShowDialog blocks until the report window closes, and only then is it disposed.
				rptr.ShowDialog();
				rptr.Dispose();
			}
		}
	}
}

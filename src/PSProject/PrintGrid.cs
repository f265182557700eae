/*
 * Prints or previews the contents of a Windows Forms DataGridView, drawing one page per PrintPage
 * call in millimetres. The constructor shows a settings dialog and copies its choices into the
 * fields. It then either opens a print preview or prints directly, and disposes the dialog and the
 * document before returning. Each page call works out a scale, draws the header, footer and page
 * number, then draws rows and columns starting from printedRow and printedColumn, which carry the
 * position from one page to the next. A grid too wide for the paper is printed in strips: every
 * row for the columns that fit, then every row again for the next columns. A right-to-left grid is
 * mirrored from the right edge and follows the grid's own alignment, fonts and colours, while a
 * left-to-right grid uses the dialog's font with text left-aligned and vertically centred.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace PSProject
{
    /// <summary>
    /// All the work happens inside the constructor, so a caller only creates an instance; the
    /// printing settings live in fields because the PrintPage handler runs once per page and needs
    /// them on every call.
    /// </summary>
    class PrintGrid
    {
       /// <summary>
       /// Margins in millimetres, copied from the dialog. They both shift the grid's origin and
       /// limit the printable area when fitting, scaling and breaking pages.
       /// </summary>
       int mT = 0;
       int mL = 0;
       int mB = 0;
       int mR = 0;
       /// <summary>
       /// Zoom in percent, used only when useZoom is set; 150 gives a scale of 1.5.
       /// </summary>
       int zoom = 100;
       /// <summary>
       /// fitH fits the grid's total height to the page and fitV fits its total width; useZoom
       /// takes precedence over both, and with none of the three set the scale stays 1.
       /// </summary>
       bool fitH = false, fitV = false, useZoom = false, pageNoUp = false, pageNoDown = false;
       /// <summary>
       /// Font family for the header, footer and page number, and in the left-to-right layout for
       /// all grid text.
       /// </summary>
       string fontName = "";
       /// <summary>
       /// headersCol fills header cells, bordersCol outlines header cells, gridCol outlines data
       /// cells, and intCol fills odd-numbered rows; an intCol of white turns that striping off and
       /// the row headers get headersCol instead.
       /// </summary>
       Color headersCol = Color.Gray,bordersCol = Color.Black,gridCol = Color.LightGray,intCol = Color.White;
       /// <summary>
       /// thick is turned into a pen width of thick/10 mm, so the default 0.1 gives 0.01 mm lines;
       /// fntSize is the point size for the dialog font.
       /// </summary>
       float thick = 0.1f, fntSize = 8;
       /// <summary>
       /// Text printed centred in the top margin and below the bottom margin on every page.
       /// </summary>
       string header = "", footer = "";
       /// <summary>
       /// Replaced by the grid passed to the constructor before any page is drawn.
       /// </summary>
       DataGridView gridView = new DataGridView();
       /// <summary>
       /// pageNo counts the pages of one run of the document; a run starts it again.
       /// </summary>
       int pageNo = 0;
       /// <summary>
       /// Where the next page resumes. A value of -1 means the row-header column or the
       /// column-header row comes first; printedColumn moves only when a whole strip of rows is
       /// done.
       /// </summary>
       int printedColumn = -1;
       int printedRow = -1;
        /// <summary>
        /// Shows the settings dialog and, on OK, runs the print or preview at once. Nothing is
        /// printed if the dialog returns anything else.
        /// </summary>
        public PrintGrid(DataGridView grid_View)
        {
            // The page handler is attached before the document is handed to the dialog, so any run
            // of pDoc draws through pDoc_PrintPage.
            PrintDocument pDoc = new PrintDocument();
            pDoc.PrintPage += new PrintPageEventHandler(pDoc_PrintPage);
            // Every run of the document, the preview's and then its print, starts from the first
            // page.
            pDoc.BeginPrint += (s, a) => { printedColumn = -1; printedRow = -1; pageNo = 0; };
 
            gridView = grid_View;
            // The dialog is given the document by reference along with whether the grid reads
            // right to left.
            PrintingDialog printDlg = new PrintingDialog(ref pDoc, grid_View.RightToLeft == RightToLeft.Yes);

            if (printDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Every setting is copied before the preview or print starts, because the page
                // handler reads these fields on each page.
                mT = printDlg.MargTop;
                mL = printDlg.MargLeft;
                mB = printDlg.MargBottom;
                mR = printDlg.MargRight;

                zoom = printDlg.Zoom;
                fitH = printDlg.FitH;
                fitV = printDlg.FitV;
                useZoom = printDlg.UseZoom;

                fontName = printDlg.FontName;
                headersCol = printDlg.HeadersCol;
                bordersCol = printDlg.BordersCol;
                gridCol = printDlg.GridCol;
                intCol = printDlg.IntCol;
                thick = printDlg.Thick;
                fntSize = printDlg.FntSize;
                header = printDlg.Header;
                footer = printDlg.Footer;
                pageNoDown = printDlg.PageDown;
                pageNoUp = printDlg.PageUp;

                // The preview dialog runs the document itself to build its pages, so
                // pDoc_PrintPage is called from inside ShowDialog.
                if (printDlg.PrntPrev)
                {
                    PrintPreviewDialog printPreviewDlg = new PrintPreviewDialog();
                    printPreviewDlg.Document = pDoc;
                    printPreviewDlg.ShowDialog();
                    printPreviewDlg.Dispose();
                }
                else
                {
                    // Any exception from printing is caught and dropped here, so the constructor
                    // still returns and the dialog and document are disposed below.
                    try
                    {
                        pDoc.Print();
                    }
                    catch
                    {
                    }
                }
            }

            // Both the preview and the print have returned by this point, so the document and
            // dialog can be released.
            printDlg.Dispose();
            pDoc.Dispose();
        }

        /// <summary>
        /// Draws one page per call. PrintDocument keeps calling it while e.HasMorePages is true,
        /// and the fields printedRow, printedColumn and pageNo link each call to the next.
        /// </summary>
        private void pDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // From here on every coordinate, margin and size is in millimetres.
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            PrintDocument pDoc = (PrintDocument)sender;
                // Pen width for every border: thick tenths, e.g. thick 5 gives 0.5 mm.
                float brdW = thick / 10;
                int dm =   4; // Screen Pixel To Millimetr

                // heads is the running vertical position of the next row. It starts below the
                // column headers, so a 23 px header gives 23/4 = 5 mm.
                int heads = gridView.ColumnHeadersHeight / dm;
                float scale = 1;
                double totalW=0;
                int widths = 0;
                // PaperSize is in hundredths of an inch, and *254/1000 turns that into whole
                // millimetres; A4's 827 × 1169 becomes 210 × 296.
                int paperW = pDoc.DefaultPageSettings.PaperSize.Width*254/1000;
                int paperH = pDoc.DefaultPageSettings.PaperSize.Height*254/1000;

                // In landscape the paper's width and height swap, so fitting and page breaks use
                // the rotated sizes.
                if (e.PageSettings.Landscape)
                {
                    paperW = 254 * pDoc.DefaultPageSettings.PaperSize.Height / 1000;
                    paperH = 254 * pDoc.DefaultPageSettings.PaperSize.Width / 1000;
                }
                

                // When users may add rows the grid's last row is the blank new-row entry, and
                // every row count below leaves it out.
                int addedR = 0;
                if (gridView.AllowUserToAddRows)
                    addedR = 1;

                // Total height in millimetres, header included, summed with integer division per
                // row, so a 22 px row counts as 5 mm. Hidden rows are included.
                int totalH = gridView.ColumnHeadersHeight / dm;
                for (int i = 0; i < gridView.Rows.Count - addedR; i++)
                    totalH = totalH + gridView.Rows[i].Height / dm;

                // Total width from the row headers plus every column, hidden ones included, each
                // divided by dm on its own.
                totalW = gridView.RowHeadersWidth / dm;
                for (int i = 0; i < gridView.Columns.Count; i++)
                    totalW = totalW + gridView.Columns[i].Width / dm;

                // The scale multiplies every grid coordinate after the transform below; the
                // margins and paper size are not scaled.
                if (useZoom)
                {
                    scale = zoom / 100.0f;
                }
                else
                {
                    // Fit height only: the printable height over the grid height, e.g. (296 - 15 -
                    // 15) / 532 = 0.5.
                    if (fitH && fitV == false)
                        scale =  (paperH - mT - mB) / (float)totalH;
                    else if (fitH == false && fitV)
                        scale = (paperW - mL - mR) / (float)totalW;
                    else if (fitH && fitV)
                    {
                        // Fitting both ways takes the smaller of the two ratios, so a height ratio
                        // of 0.8 and a width ratio of 0.6 give 0.6 and the grid fits in both
                        // directions.
                        scale = (paperH - mT - mB) / (float)totalH;
                        if (scale > (paperW - mL - mR) / (float)totalW)
                            scale = (paperW - mL - mR) / (float)totalW;
                    }
                }
                
                // Truncates the scale to three decimals, e.g. 0.66667 becomes 0.666, so it never
                // rounds up past the fitted size.
                scale =(float)Math.Floor(scale * 1000d) / 1000;
                // Right-to-left layout: columns are placed from the right edge of the printable
                // area leftwards, and text uses a right-to-left format.
                if (gridView.RightToLeft == RightToLeft.Yes)
                {
                    // With DirectionRightToLeft the near side of a layout rectangle is its right
                    // side, so text in a cell rectangle starts at the cell's right edge unless the
                    // rectangle is shifted.
                    StringFormat format = new StringFormat(StringFormatFlags.DirectionRightToLeft | StringFormatFlags.FitBlackBox);
                    int lastSavedColumn = -1;
                    int i;

                    // Counts this page before the number is drawn, so the first page of a run
                    // shows 1.
                    pageNo++;
                    // Header and footer are drawn before the translate and scale, so their
                    // positions are in plain page millimetres and ignore the zoom. The header is
                    // centred vertically in the top margin; here the x is offset by half the text
                    // width to the right of the page centre, mirroring the left-to-right branch.
                    SizeF size = e.Graphics.MeasureString(header, new Font(fontName, fntSize, FontStyle.Bold));
                    e.Graphics.DrawString(header, new Font(fontName, fntSize, FontStyle.Bold),
                            new SolidBrush(Color.Black), paperW / 2 + (int)size.Width / 2, mT / 2 - size.Height / 2, format);
                    // The footer sits one text height below the bottom margin line.
                    size = e.Graphics.MeasureString(footer, new Font(fontName, fntSize, FontStyle.Bold));
                    e.Graphics.DrawString(footer, new Font(fontName, fntSize, FontStyle.Bold),
                            new SolidBrush(Color.Black), paperW / 2 + (int)size.Width / 2, paperH - mB + (int)size.Height, format);
                    // The page number goes near the left edge, offset by the right margin plus its
                    // own width at the top, or by the right margin plus 10 mm at the bottom.
                    size = e.Graphics.MeasureString(pageNo.ToString(), new Font(fontName, fntSize));
                    if (pageNoUp)
                        e.Graphics.DrawString(pageNo.ToString(), new Font(fontName, fntSize),
                           new SolidBrush(Color.Black), mR + size.Width, mT / 2 - size.Height / 2, format);
                    if (pageNoDown)
                        e.Graphics.DrawString(pageNo.ToString(), new Font(fontName, fntSize),
                            new SolidBrush(Color.Black), mR + 10, paperH - mB + size.Height, format);

                    // Translate comes before scale, so the margins stay unscaled and only the grid
                    // drawn afterwards is scaled from the top-left margin corner.
                    e.Graphics.TranslateTransform(mL, mT);
                    e.Graphics.ScaleTransform(scale, scale);
                    // heads is set again because each page starts its rows just below a fresh
                    // column-header band.
                    heads = gridView.ColumnHeadersHeight / dm; // Reload The Height
                    // Printable width in unscaled grid millimetres, e.g. (210 - 10 - 10) / 0.5 =
                    // 380. Every cell's x is this minus the width used so far, so the grid grows
                    // leftwards from the right margin.
                    int paperWidth = (int)((paperW - mR - mL) / scale);
                    format = new StringFormat(StringFormatFlags.DirectionRightToLeft | StringFormatFlags.FitBlackBox);
                    // A pass with y = -1 draws only column headers and leaves heads unchanged;
                    // later values of y draw data rows from where the previous page stopped.
                    for (int y = printedRow; y < gridView.Rows.Count - addedR; y++)
                    {
                        // Hidden rows are skipped completely and take up no height.
                        if(y==-1||gridView.Rows[y].Visible)
                        {
                        // widths is the distance already used from the right edge, starting after
                        // the row-header column.
                        widths = gridView.RowHeadersWidth / dm;
                        // Starting at printedColumn restricts this page to the current strip of
                        // columns.
                        for (i = printedColumn; i < gridView.Columns.Count; i++)
                        {
                            if (i == -1 || gridView.Columns[i].Visible)
                            {
                                // When the printable width rounds down to zero nothing is drawn
                                // for the cell, though the column still counts toward the width.
                                if (paperWidth != 0)
                                {
                                    // The row header is drawn for the -1 column and again at the
                                    // first visible column of a strip, when widths still equals
                                    // the row-header width, so every strip repeats the row
                                    // headers.
                                    if (y != -1&&(i==-1||widths==gridView.RowHeadersWidth / dm))
                                    {
                                        // Colour names are compared because a colour built from
                                        // ARGB reports a hex name while a known colour reports
                                        // "White"; both count as no striping, and then every row
                                        // header is shaded with the header colour.
                                        if (intCol.Name == "ffffffff" || intCol.Name == Color.White.Name)
                                            e.Graphics.FillRectangle(new SolidBrush(headersCol), paperWidth - widths, heads, gridView.RowHeadersWidth / dm, gridView.Rows[y].Height / dm);
                                        else if (y % 2 != 0)
                                            e.Graphics.FillRectangle(new SolidBrush(intCol), paperWidth - widths, heads, gridView.RowHeadersWidth / dm, gridView.Rows[y].Height / dm);
                                        // The border is drawn after the fill so it stays visible
                                        // on top.
                                        e.Graphics.DrawRectangle(new Pen(bordersCol, brdW), paperWidth - widths, heads, gridView.RowHeadersWidth / dm, gridView.Rows[y].Height / dm); // Thick

                                        if (gridView.Rows[y].HeaderCell.Value != null)
                                        {
                                            // The grid-wide row-header style gives the base
                                            // alignment and the row's own header cell overrides
                                            // it; when both are NotSet no shift is applied below.
                                            DataGridViewContentAlignment align = System.Windows.Forms.DataGridViewContentAlignment.NotSet;
                                            if (gridView.RowHeadersDefaultCellStyle.Alignment != System.Windows.Forms.DataGridViewContentAlignment.NotSet)
                                                align = gridView.RowHeadersDefaultCellStyle.Alignment;

                                            if (gridView.Rows[y].HeaderCell.Style.Alignment != System.Windows.Forms.DataGridViewContentAlignment.NotSet)
                                                align = gridView.Rows[y].HeaderCell.Style.Alignment;


                                            Color foreClr = Color.Black;
                                            if (gridView.ForeColor.Name != "0")
                                                foreClr = gridView.ForeColor;

                                            if (gridView.RowHeadersDefaultCellStyle.ForeColor.Name != "0")
                                                foreClr = gridView.RowHeadersDefaultCellStyle.ForeColor;

                                            if (gridView.Rows[y].HeaderCell.Style.ForeColor.Name != "0")
                                                foreClr = gridView.Rows[y].HeaderCell.Style.ForeColor;

                                            // Font precedence works the same way: the grid's font,
                                            // then the row-header default style, then the row's
                                            // header cell, each only when set.
                                            Font fnt = new Font(gridView.Font.Name, gridView.Font.Size);
                                            if (gridView.RowHeadersDefaultCellStyle.Font != null)
                                                fnt = new Font(gridView.RowHeadersDefaultCellStyle.Font.Name, gridView.RowHeadersDefaultCellStyle.Font.Size, gridView.RowHeadersDefaultCellStyle.Font.Style);

                                            if (gridView.Rows[y].HeaderCell.Style.Font != null)
                                                fnt = new Font(gridView.Rows[y].HeaderCell.Style.Font.Name, gridView.Rows[y].HeaderCell.Style.Font.Size, gridView.Rows[y].HeaderCell.Style.Font.Style);
                                            
                                            // Measuring with the cell width as a limit gives the
                                            // wrapped size, which sets how far the text is moved.
                                            size = e.Graphics.MeasureString(gridView.Rows[y].HeaderCell.Value.ToString(), fnt, gridView.RowHeadersWidth/dm);
                                            // strWidth begins at the left edge of the row-header
                                            // cell, which here spans from paperWidth - widths to
                                            // paperWidth.
                                            float strWidth = paperWidth - widths;
                                            float strHeight = heads;
                                            // Right alignments shift the rectangle left by the
                                            // cell width less the text width and 1, so
                                            // right-to-left text ends near the cell's left edge.
                                            // For a 30 mm cell with 12 mm of text the shift is 17
                                            // mm and the text covers 1 to 13 mm from the left.
                                            // Centre alignments shift by half the cell width less
                                            // half the text width, which centres it.
                                            switch (align)
                                            {
                                                case DataGridViewContentAlignment.BottomRight:
                                                case DataGridViewContentAlignment.MiddleRight:
                                                case DataGridViewContentAlignment.TopRight:
                                                    strWidth = strWidth - gridView.RowHeadersWidth/dm + size.Width+1;
                                                    break;
                                                case DataGridViewContentAlignment.BottomCenter:
                                                case DataGridViewContentAlignment.MiddleCenter:
                                                case DataGridViewContentAlignment.TopCenter:
                                                    strWidth = strWidth - gridView.RowHeadersWidth / (dm * 2) + size.Width / 2;
                                                    break;
                                            }

                                            // Middle alignments move the text down by half the row
                                            // less half the text height, and bottom alignments by
                                            // the full row less the text height and 1 mm. Top
                                            // alignments keep the row's top edge.
                                            switch (align)
                                            {
                                                case DataGridViewContentAlignment.MiddleRight:
                                                case DataGridViewContentAlignment.MiddleLeft:
                                                case DataGridViewContentAlignment.MiddleCenter:
                                                    strHeight = strHeight + gridView.Rows[y].Height / (dm *2) - (int)size.Height/2;
                                                    break;
                                                case DataGridViewContentAlignment.BottomLeft:
                                                case DataGridViewContentAlignment.BottomRight:
                                                case DataGridViewContentAlignment.BottomCenter:
                                                    strHeight = strHeight + gridView.Rows[y].Height / dm - (int)size.Height - 1;
                                                    break;
                                            }
                                            // Row-header text is always drawn in black.
                                            e.Graphics.DrawString(gridView.Rows[y].HeaderCell.Value.ToString(), fnt,
                                                    new SolidBrush(Color.Black), new Rectangle((int)strWidth, (int)strHeight, gridView.RowHeadersWidth / dm, gridView.Rows[y].Height / dm), format);
                                        }
                                    }
                                    // Column headers are drawn in the y = -1 pass and also
                                    // whenever heads is back at the header height. That is true
                                    // for the first visible row of every page, so each
                                    // continuation page repeats the headers.
                                    if ((y == -1 || heads == gridView.ColumnHeadersHeight / dm)&& i!=-1)
                                    {
                                        // Header cells sit in the band above heads, so with heads
                                        // at the header height they start at the top of the
                                        // printable area.
                                        e.Graphics.FillRectangle(new SolidBrush(headersCol), paperWidth - widths - gridView.Columns[i].Width / dm, heads - gridView.ColumnHeadersHeight / dm, gridView.Columns[i].Width / dm, gridView.ColumnHeadersHeight / dm);
                                        e.Graphics.DrawRectangle(new Pen(bordersCol, brdW), paperWidth - widths - gridView.Columns[i].Width / dm, heads - gridView.ColumnHeadersHeight / dm, gridView.Columns[i].Width / dm, gridView.ColumnHeadersHeight / dm); // Thick
                                        // Alignment comes from the grid-wide column-header style,
                                        // overridden by this column's header cell.
                                        DataGridViewContentAlignment align = System.Windows.Forms.DataGridViewContentAlignment.NotSet;
                                        if (gridView.ColumnHeadersDefaultCellStyle.Alignment != System.Windows.Forms.DataGridViewContentAlignment.NotSet)
                                            align = gridView.ColumnHeadersDefaultCellStyle.Alignment;

                                        if (gridView.Columns[i].HeaderCell.Style.Alignment != System.Windows.Forms.DataGridViewContentAlignment.NotSet)
                                            align = gridView.Columns[i].HeaderCell.Style.Alignment;


                                        // Text colour starts as black and is replaced by the
                                        // grid's colour, then the column-header default, then this
                                        // header cell's colour; a colour whose name is "0" is
                                        // treated as not set and leaves the earlier choice.
                                        Color foreClr = Color.Black;
                                        if (gridView.ForeColor.Name != "0")
                                            foreClr = gridView.ForeColor;

                                        if (gridView.ColumnHeadersDefaultCellStyle.ForeColor.Name != "0")
                                            foreClr = gridView.ColumnHeadersDefaultCellStyle.ForeColor;

                                        if (gridView.Columns[i].HeaderCell.Style.ForeColor.Name != "0")
                                            foreClr = gridView.Columns[i].HeaderCell.Style.ForeColor;

                                        // Font precedence: the grid's font, then the column-header
                                        // default style, then this header cell's style.
                                        Font fnt = new Font(gridView.Font.Name, gridView.Font.Size);                                            
                                        if (gridView.ColumnHeadersDefaultCellStyle.Font != null)
                                            fnt = new Font(gridView.ColumnHeadersDefaultCellStyle.Font.Name, gridView.ColumnHeadersDefaultCellStyle.Font.Size, gridView.ColumnHeadersDefaultCellStyle.Font.Style);

                                        if (gridView.Columns[i].HeaderCell.Style.Font != null)
                                            fnt = new Font(gridView.Columns[i].HeaderCell.Style.Font.Name, gridView.Columns[i].HeaderCell.Style.Font.Size, gridView.Columns[i].HeaderCell.Style.Font.Style);

                                        size = e.Graphics.MeasureString(gridView.Columns[i].HeaderText, fnt, gridView.Columns[i].Width/dm);
                                        // strWidth starts at the left edge of this column's header
                                        // cell, which ends widths millimetres from the right edge.
                                        float strWidth = paperWidth - widths - gridView.Columns[i].Width / dm;
                                        float strHeight = heads - gridView.ColumnHeadersHeight / dm;
                                        // Same horizontal shifting as for row headers, using this
                                        // column's width.
                                        switch (align)
                                        {
                                            case DataGridViewContentAlignment.BottomRight:
                                            case DataGridViewContentAlignment.MiddleRight:
                                            case DataGridViewContentAlignment.TopRight:
                                                strWidth = strWidth - gridView.Columns[i].Width / dm + size.Width+1;
                                                break;
                                            case DataGridViewContentAlignment.BottomCenter:
                                            case DataGridViewContentAlignment.MiddleCenter:
                                            case DataGridViewContentAlignment.TopCenter:
                                                strWidth = strWidth - gridView.Columns[i].Width / (dm * 2) + size.Width / 2;
                                                break;
                                        }

                                        // Vertical placement inside the header band; middle
                                        // alignments subtract an extra 1 mm here.
                                        switch (align)
                                        {
                                            case DataGridViewContentAlignment.MiddleRight:
                                            case DataGridViewContentAlignment.MiddleLeft:
                                            case DataGridViewContentAlignment.MiddleCenter:
                                                strHeight = strHeight + gridView.ColumnHeadersHeight/(dm * 2) - (int)size.Height/2 -1;
                                                break;
                                            case DataGridViewContentAlignment.BottomLeft:
                                            case DataGridViewContentAlignment.BottomRight:
                                            case DataGridViewContentAlignment.BottomCenter:
                                                strHeight = strHeight + gridView.ColumnHeadersHeight / dm - (int)size.Height - 1;
                                                break;
                                        }
                                        // Unlike row headers, column-header text uses the resolved
                                        // colour.
                                        e.Graphics.DrawString(gridView.Columns[i].HeaderText, fnt,
                                                new SolidBrush(foreClr), new Rectangle((int)strWidth, (int)strHeight, gridView.Columns[i].Width / dm, gridView.ColumnHeadersHeight / dm), format);
                                    }

                                    // Data cells are drawn only for a real row and a real column.
                                    if (y != -1 && i != -1)
                                    {
                                        // Alignment is overridden in this order: grid default
                                        // style, column default, rows default, row template, the
                                        // row's own style, then the cell's style; the last setting
                                        // that is not NotSet wins.
                                        DataGridViewContentAlignment align = System.Windows.Forms.DataGridViewContentAlignment.NotSet;

                                        if (gridView.DefaultCellStyle.Alignment != System.Windows.Forms.DataGridViewContentAlignment.NotSet)
                                            align = gridView.DefaultCellStyle.Alignment;

                                        if (gridView.Columns[i].DefaultCellStyle.Alignment != System.Windows.Forms.DataGridViewContentAlignment.NotSet)
                                            align = gridView.Columns[i].DefaultCellStyle.Alignment;

                                        if (gridView.RowsDefaultCellStyle.Alignment != System.Windows.Forms.DataGridViewContentAlignment.NotSet)
                                            align = gridView.RowsDefaultCellStyle.Alignment;

                                        if (gridView.RowTemplate.DefaultCellStyle.Alignment != System.Windows.Forms.DataGridViewContentAlignment.NotSet)
                                            align = gridView.RowTemplate.DefaultCellStyle.Alignment;

                                        if (gridView.Rows[y].DefaultCellStyle.Alignment != System.Windows.Forms.DataGridViewContentAlignment.NotSet)
                                            align = gridView.Rows[y].DefaultCellStyle.Alignment;

                                        if (gridView.Rows[y].Cells[i].Style.Alignment != System.Windows.Forms.DataGridViewContentAlignment.NotSet)
                                            align = gridView.Rows[y].Cells[i].Style.Alignment;

                                        // Colour follows a similar chain, but the row template is
                                        // checked after the row's own style, so a set template
                                        // colour takes precedence over the row's.
                                        Color foreClr = Color.Black;
                                        if (gridView.ForeColor.Name != "0")
                                            foreClr = gridView.ForeColor;

                                        if (gridView.DefaultCellStyle.ForeColor.Name != "0")
                                            foreClr = gridView.DefaultCellStyle.ForeColor;

                                        if (gridView.Columns[i].DefaultCellStyle.ForeColor.Name != "0")
                                            foreClr = gridView.Columns[i].DefaultCellStyle.ForeColor;

                                        if (gridView.RowsDefaultCellStyle.ForeColor.Name != "0")
                                            foreClr = gridView.RowsDefaultCellStyle.ForeColor;

                                        if (gridView.Rows[y].DefaultCellStyle.ForeColor.Name != "0")
                                            foreClr = gridView.Rows[y].DefaultCellStyle.ForeColor;

                                        if (gridView.RowTemplate.DefaultCellStyle.ForeColor.Name != "0")
                                            foreClr = gridView.RowTemplate.DefaultCellStyle.ForeColor;              

                                        if (gridView.Rows[y].Cells[i].Style.ForeColor.Name != "0")
                                            foreClr = gridView.Rows[y].Cells[i].Style.ForeColor;

                                        // Font precedence matches the alignment order, from the
                                        // grid's font up to the cell's own style.
                                        Font fnt = new Font(gridView.Font.Name, gridView.Font.Size);
                                        
                                        if(gridView.DefaultCellStyle.Font != null)
                                            fnt = new Font(gridView.DefaultCellStyle.Font.Name, gridView.DefaultCellStyle.Font.Size, gridView.DefaultCellStyle.Font.Style);

                                        if (gridView.Columns[i].DefaultCellStyle.Font != null)
                                            fnt = new Font(gridView.Columns[i].DefaultCellStyle.Font.Name, gridView.Columns[i].DefaultCellStyle.Font.Size, gridView.Columns[i].DefaultCellStyle.Font.Style);

                                        if (gridView.RowsDefaultCellStyle.Font != null)
                                            fnt = new Font(gridView.RowsDefaultCellStyle.Font.Name, gridView.RowsDefaultCellStyle.Font.Size, gridView.RowsDefaultCellStyle.Font.Style);

                                        if (gridView.RowTemplate.DefaultCellStyle.Font != null)
                                            fnt = new Font(gridView.RowTemplate.DefaultCellStyle.Font.Name, gridView.RowTemplate.DefaultCellStyle.Font.Size, gridView.RowTemplate.DefaultCellStyle.Font.Style);

                                        if (gridView.Rows[y].DefaultCellStyle.Font != null)
                                            fnt = new Font(gridView.Rows[y].DefaultCellStyle.Font.Name, gridView.Rows[y].DefaultCellStyle.Font.Size, gridView.Rows[y].DefaultCellStyle.Font.Style);

                                        if (gridView.Rows[y].Cells[i].Style.Font != null)
                                            fnt = new Font(gridView.Rows[y].Cells[i].Style.Font.Name, gridView.Rows[y].Cells[i].Style.Font.Size, gridView.Rows[y].Cells[i].Style.Font.Style);
                                            

                                        // Any cell back colour other than white is filled. An
                                        // unset colour is Color.Empty, whose alpha is zero, so its
                                        // fill leaves no mark.
                                        if (gridView.Rows[y].Cells[i].Style.BackColor != Color.White)
                                            e.Graphics.FillRectangle(new SolidBrush(gridView.Rows[y].Cells[i].Style.BackColor), paperWidth - widths - gridView.Columns[i].Width / dm, heads, gridView.Columns[i].Width / dm, gridView.Rows[y].Height / dm);

                                        // Striping is painted after the cell's own back colour, so
                                        // on odd rows it covers that colour.
                                        if (intCol.Name != "ffffffff" && intCol.Name != Color.White.Name)
                                            if (y % 2 != 0)
                                                e.Graphics.FillRectangle(new SolidBrush(intCol), paperWidth - widths - gridView.Columns[i].Width / dm, heads, gridView.Columns[i].Width / dm, gridView.Rows[y].Height / dm);
                                        // Data cells are outlined with the grid colour rather than
                                        // the header border colour.
                                        e.Graphics.DrawRectangle(new Pen(gridCol, brdW), paperWidth - widths - gridView.Columns[i].Width / dm, heads, gridView.Columns[i].Width / dm, gridView.Rows[y].Height / dm); // Thick
                                        
                                        // Convert.ToString turns a null value into an empty
                                        // string, so empty cells still get a background and border
                                        // without failing.
                                        size = e.Graphics.MeasureString(Convert.ToString(gridView.Rows[y].Cells[i].Value), fnt, gridView.Columns[i].Width/dm);
                                        // The column width is divided as a float here, keeping the
                                        // fraction that the integer division elsewhere drops.
                                        float strWidth = paperWidth - widths - gridView.Columns[i].Width / (float)dm;
                                        float strHeight = heads;
                                        // Same right and centre shifting as in the header cells.
                                        switch (align)
                                        {
                                            case DataGridViewContentAlignment.BottomRight:
                                            case DataGridViewContentAlignment.MiddleRight:
                                            case DataGridViewContentAlignment.TopRight:
                                                strWidth = strWidth - gridView.Columns[i].Width / dm + size.Width+1;
                                                break;
                                            case DataGridViewContentAlignment.BottomCenter:
                                            case DataGridViewContentAlignment.MiddleCenter:
                                            case DataGridViewContentAlignment.TopCenter:
                                                strWidth = strWidth - gridView.Columns[i].Width / (dm * 2) + size.Width / 2;
                                                break;
                                        }

                                        // Middle alignments add 1 mm and bottom alignments place
                                        // the text's bottom exactly on the row's bottom edge.
                                        switch (align)
                                        {
                                            case DataGridViewContentAlignment.MiddleRight:
                                            case DataGridViewContentAlignment.MiddleLeft:
                                            case DataGridViewContentAlignment.MiddleCenter:
                                                strHeight = strHeight + gridView.Rows[y].Height / (dm* 2) - (float)(size.Height/2)+1;
                                                break;
                                            case DataGridViewContentAlignment.BottomLeft:
                                            case DataGridViewContentAlignment.BottomRight:
                                            case DataGridViewContentAlignment.BottomCenter:
                                                strHeight = strHeight + gridView.Rows[y].Height / dm - (float)size.Height;
                                                break;
                                        }
                                        e.Graphics.DrawString(Convert.ToString(gridView.Rows[y].Cells[i].Value), fnt, new SolidBrush(foreClr),
                                            new Rectangle((int)strWidth, (int)strHeight, gridView.Columns[i].Width / dm, gridView.Rows[y].Height / dm), format);
                                    }
                                }

                                // The -1 pass and hidden columns take no width.
                                if (i != -1)
                                {
                                    widths = widths + gridView.Columns[i].Width / dm;
                                    // A strip stops when the next column would cross the printable
                                    // width, so a column wider than the page still prints as the
                                    // first of its strip. With 190 mm free, a 10 mm row header and
                                    // 50 mm columns, widths runs 60, 110, 160, and 210 > 190 stops
                                    // after the third column.
                                    if (i + 1 != gridView.Columns.Count)
                                        if (widths + gridView.Columns[i + 1].Width / dm > (paperW - mR - mL) / scale)
                                        {
                                            break;
                                        }
                                }
                            }
                        }
                        // lastSavedColumn remembers where this row stopped. A value of -1 means
                        // every column fit, so no further page to the right is needed.
                        if (i != gridView.Columns.Count) lastSavedColumn = i; else lastSavedColumn = -1;
                        // The y = -1 pass adds no height, because heads already starts below the
                        // headers.
                        if (y != -1)
                        {
                            heads = heads + gridView.Rows[y].Height / dm; 
                            // The comparison uses the last countable row, so the blank new-row
                            // entry never triggers a page break.
                            if (y + 1 != gridView.Rows.Count - addedR)
                            {
                                // A page ends when the next row would pass the printable height;
                                // that row becomes the first one on the next page, e.g. heads 260
                                // plus a 10 mm row against 266 mm free.
                                if (heads + gridView.Rows[y + 1].Height / dm > (paperH - mB - mT) / scale)
                                {
                                    printedRow = y + 1;
                                    e.HasMorePages = true;
                                    break;
                                }
                            }
                            else
                            {
                                // Reaching the last row finishes this strip's rows; the code after
                                // the loop decides whether another strip follows.
                                e.HasMorePages = false;
                                printedRow = y + 1;
                            }
                        }
                        }
                    }
                    // Once all rows of a strip are printed, a leftover column moves printedColumn
                    // past it and resets printedRow to -1. The table is then printed again from
                    // the header row for the next set of columns. A strip whose last rows are
                    // hidden ends with the rows all the same.
                    if (!e.HasMorePages)
                        printedRow = gridView.Rows.Count - addedR;
                    // The strip is complete. When columns are left over, the next page starts a
                    // new strip with the header row again; otherwise printing ends.
                    if (printedRow == gridView.Rows.Count - addedR)
                    {
                        if (lastSavedColumn != -1)
                        {
                            printedColumn = lastSavedColumn + 1;
                            printedRow = -1;
                            e.HasMorePages = true;
                        }
                        else
                        {
                            e.HasMorePages = false;
                        }
                    }
                }
                else
                {
                    // Left-to-right layout: columns run rightwards from the row-header column at x
                    // = 0, and text uses the default left-aligned format.
                    StringFormat format = new StringFormat(StringFormatFlags.FitBlackBox);
                    int lastSavedColumn = -1;
                    int i;

                    pageNo++;
                   // The header is centred horizontally on the page and vertically in the top
                   // margin.
                   SizeF size = e.Graphics.MeasureString(header, new Font(fontName, fntSize, FontStyle.Bold));
                e.Graphics.DrawString(header, new Font(fontName, fntSize, FontStyle.Bold),
                        new SolidBrush(Color.Black), paperW / 2 - (int)size.Width / 2, mT / 2 - size.Height / 2, format);
                size = e.Graphics.MeasureString(footer, new Font(fontName, fntSize, FontStyle.Bold));
                e.Graphics.DrawString(footer, new Font(fontName, fntSize, FontStyle.Bold),
                        new SolidBrush(Color.Black), paperW / 2 - (int)size.Width / 2, paperH - mB +(int)size.Height, format);
                size = e.Graphics.MeasureString(pageNo.ToString(), new Font(fontName, fntSize));
                // The page number ends at the right margin, at the top or bottom or both,
                // depending on the dialog choices.
                if(pageNoUp)
                    e.Graphics.DrawString(pageNo.ToString(), new Font(fontName, fntSize),
                       new SolidBrush(Color.Black), paperW - mR - size.Width, mT / 2 - size.Height / 2, format);
                if (pageNoDown)
                    e.Graphics.DrawString(pageNo.ToString(), new Font(fontName, fntSize),
                        new SolidBrush(Color.Black), paperW - mR - size.Width, paperH - mB + size.Height, format);

                // Translate before scale, as in the right-to-left branch, so the margins are not
                // zoomed.
                e.Graphics.TranslateTransform(mL, mT);
                e.Graphics.ScaleTransform(scale, scale);
                // Each page's rows start just below a fresh column-header band.
                heads = gridView.ColumnHeadersHeight / dm; // Reload The Height

                // Same row walk as the right-to-left branch: -1 is the header pass and other
                // values resume from the last page break.
                for (int y = printedRow; y < gridView.Rows.Count - addedR; y++)
                {
                    if(y==-1||gridView.Rows[y].Visible)
                    {
                    // Here widths is the x of the next column, measured from the left edge.
                    widths = gridView.RowHeadersWidth / dm;
                    for (i = printedColumn; i < gridView.Columns.Count; i++)
                        if(i==-1||gridView.Columns[i].Visible)
                        {

                            // Row headers repeat at the start of every strip, the same way as in
                            // the right-to-left layout.
                            if (y != -1&&(i==-1||widths==gridView.RowHeadersWidth / dm))
                            {
                                // As before, white striping means the row headers are shaded with
                                // the header colour; otherwise only odd rows take the stripe
                                // colour.
                                if (intCol.Name == "ffffffff" || intCol.Name == Color.White.Name)
                                    e.Graphics.FillRectangle(new SolidBrush(headersCol), 0, heads, gridView.RowHeadersWidth / dm, gridView.Rows[y].Height / dm);
                                else if (y % 2 != 0)
                                    e.Graphics.FillRectangle(new SolidBrush(intCol), 0, heads, gridView.RowHeadersWidth / dm, gridView.Rows[y].Height / dm);
                                
                                        e.Graphics.DrawRectangle(new Pen(bordersCol, brdW), 0, heads, gridView.RowHeadersWidth / dm, gridView.Rows[y].Height / dm); // Thick

                                // Row-header text uses the dialog font in bold and black, centred
                                // vertically; the grid's header styles are not consulted in this
                                // layout.
                                if (gridView.Rows[y].HeaderCell.Value != null)
                                {
                                    size = e.Graphics.MeasureString(gridView.Rows[y].HeaderCell.Value.ToString(), new Font(fontName, fntSize, FontStyle.Bold), gridView.RowHeadersWidth / dm);
                                    e.Graphics.DrawString(gridView.Rows[y].HeaderCell.Value.ToString(), new Font(fontName, fntSize, FontStyle.Bold),
                                            new SolidBrush(Color.Black), new Rectangle(0, heads + gridView.Rows[y].Height / (dm * 2) - (int)size.Height / 2, gridView.RowHeadersWidth / dm, gridView.Rows[y].Height / dm), format);
                                }
                            }

                            // Headers are drawn in the -1 pass and again at the top of every
                            // continuation page.
                            if ((y == -1 || heads == gridView.ColumnHeadersHeight / dm)&& i!=-1)
                            {
                                e.Graphics.FillRectangle(new SolidBrush(headersCol), widths, heads - gridView.ColumnHeadersHeight / dm, gridView.Columns[i].Width / dm, gridView.ColumnHeadersHeight / dm);
                                e.Graphics.DrawRectangle(new Pen(bordersCol, brdW), widths, heads - gridView.ColumnHeadersHeight / dm, gridView.Columns[i].Width / dm, gridView.ColumnHeadersHeight / dm); // Thick
                                // Column-header text uses the bold dialog font in black, centred
                                // vertically in the header band; the grid's header styles are
                                // ignored.
                                size = e.Graphics.MeasureString(gridView.Columns[i].HeaderText, new Font(fontName, fntSize, FontStyle.Bold), gridView.Columns[i].Width/dm);
                                e.Graphics.DrawString(gridView.Columns[i].HeaderText, new Font(fontName, fntSize, FontStyle.Bold),
                                        new SolidBrush(Color.Black), new Rectangle(widths, heads - gridView.ColumnHeadersHeight / (dm * 2) - (int)size.Height / 2, gridView.Columns[i].Width / dm, gridView.ColumnHeadersHeight / dm), format);
                            }

                            if (y != -1 && i != -1)
                            {
                                // Same back-colour rule as the right-to-left layout; an unset
                                // colour fills with nothing visible.
                                if (gridView.Rows[y].Cells[i].Style.BackColor != Color.White)
                                    e.Graphics.FillRectangle(new SolidBrush(gridView.Rows[y].Cells[i].Style.BackColor), widths, heads, gridView.Columns[i].Width / dm, gridView.Rows[y].Height / dm);

                                if (intCol.Name != "ffffffff" && intCol.Name != Color.White.Name)
                                    if (y % 2 != 0)
                                        e.Graphics.FillRectangle(new SolidBrush(intCol), widths, heads, gridView.Columns[i].Width / dm, gridView.Rows[y].Height / dm);

                                // Data cells are outlined in the grid colour.
                                e.Graphics.DrawRectangle(new Pen(gridCol, brdW), widths, heads, gridView.Columns[i].Width / dm, gridView.Rows[y].Height / dm); // Thick
                                // The cell is measured in the dialog font without style, which
                                // gives the height used to centre the text vertically.
                                size = e.Graphics.MeasureString(Convert.ToString(gridView.Rows[y].Cells[i].Value), new Font(fontName, fntSize), gridView.Columns[i].Width/dm);

                                // A cell with its own font keeps the dialog's family and size but
                                // takes that font's style and the cell's colour; failing that, a
                                // set cell colour is used, and otherwise black.
                                if (gridView.Rows[y].Cells[i].Style.Font != null) e.Graphics.DrawString(Convert.ToString(gridView.Rows[y].Cells[i].Value), new Font(fontName, fntSize, gridView.Rows[y].Cells[i].Style.Font.Style),
                                    new SolidBrush(gridView.Rows[y].Cells[i].Style.ForeColor), new Rectangle(widths, heads + gridView.Rows[y].Height / (dm * 2) - (int)size.Height / 2, gridView.Columns[i].Width / dm, gridView.Rows[y].Height / dm), format);
                                else
                                    if(gridView.Rows[y].Cells[i].Style.ForeColor.Name != "0") e.Graphics.DrawString(Convert.ToString(gridView.Rows[y].Cells[i].Value), new Font(fontName, fntSize),
                                    new SolidBrush(gridView.Rows[y].Cells[i].Style.ForeColor), new Rectangle(widths, heads + gridView.Rows[y].Height / (dm * 2) - (int)size.Height / 2, gridView.Columns[i].Width / dm, gridView.Rows[y].Height / dm), format);
                                    else
                                        e.Graphics.DrawString(Convert.ToString(gridView.Rows[y].Cells[i].Value), new Font(fontName, fntSize),
                                    new SolidBrush(Color.Black), new Rectangle(widths, heads + gridView.Rows[y].Height / (dm * 2) - (int)size.Height / 2, gridView.Columns[i].Width / dm, gridView.Rows[y].Height / dm), format);
                            }

                            // Same fitting rule as the right-to-left branch: the next column must
                            // fit inside the printable width divided by the scale, or the strip
                            // stops here.
                            if (i!=-1)
                            {
                                widths = widths + gridView.Columns[i].Width / dm;
                                if (i + 1 != gridView.Columns.Count)
                                    if (widths + gridView.Columns[i + 1].Width / dm > (paperW - mR - mL) / scale)
                                    {
                                        break;
                                    }
                            }
                        }
                        // Stopping early leaves i on the last column printed, so the next strip
                        // starts one column later.
                        if (i != gridView.Columns.Count) lastSavedColumn = i; else lastSavedColumn = -1;
                        // Only data rows move heads down and can cause a page break.
                        if (y != -1)
                        {
                            heads = heads + gridView.Rows[y].Height / dm;
                            if (y + 1 != gridView.Rows.Count - addedR)
                            {
                                // A row that would cross the bottom margin starts the next page,
                                // which repeats the column headers.
                                if (heads + gridView.Rows[y + 1].Height / dm > (paperH - mB - mT) / scale)
                                {

                                    printedRow = y + 1;
                                    e.HasMorePages = true;
                                    break;
                                }
                            }
                            else
                            {
                                // The last row was printed, so this strip's rows are finished.
                                e.HasMorePages = false;
                                printedRow = y + 1;
                            }
                        }
                        }
                    }
                    // Rows also count as finished when the loop runs out without a break, for
                    // example when the remaining rows are hidden.
                    if (!e.HasMorePages)
                        printedRow = gridView.Rows.Count - addedR;
                    // After the last row of a strip, either the next strip starts from the header
                    // row or the document ends.
                    if (printedRow == gridView.Rows.Count - addedR)
                        if (lastSavedColumn != -1)
                        {
                            printedColumn = lastSavedColumn + 1;
                            printedRow = -1;
                            e.HasMorePages = true;
                        }
                        else
                        {
                            e.HasMorePages = false;
                        }
                }
        }
    }
}

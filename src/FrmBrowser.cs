/*
 * Runs a Windows Forms window that searches Google Books and shows the results in an embedded web
 * browser. A search escapes the typed text, adds a book or magazine filter, and navigates. Each
 * finished page writes its address into the URL box, which the update button navigates to. Back
 * and forward buttons step through the browser's history.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BeginnerBrowser
{
	/// <summary>
	/// FrmBrowser の概要の説明です。
	/// </summary>
	public class FrmBrowser : System.Windows.Forms.Form
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txtText;
		private System.Windows.Forms.Button BtnSearch;
		private System.Windows.Forms.WebBrowser webBrowser;
		private System.Windows.Forms.Button BtnBack;
		private System.Windows.Forms.Button BtnFoward;
		private System.Windows.Forms.TextBox TxtUrl;
		private System.Windows.Forms.Button BtnUpdate;
		private System.Windows.Forms.RadioButton rBtnBook;
		private System.Windows.Forms.RadioButton rBtnMagazine;
		private System.Windows.Forms.GroupBox gBoxOption;

		public FrmBrowser()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		private void BtnSearch_Click(object sender, System.EventArgs e)
		{
			string text = txtText.Text;
			// Percent-encodes the query so spaces or "&" stay inside the q parameter; "a b"
			// becomes "a%20b".
			text = Uri.EscapeDataString(text);

			// Every state other than the book button being checked uses the magazine filter.
			if (rBtnBook.Checked == true)	//	書籍で検索
				webBrowser.Navigate("http://books.google.co.jp/books?q=" + text +"&as_pt=BOOKS");
			else							//	雑誌で検索
				webBrowser.Navigate("http://books.google.co.jp/books?q=" + text +"&as_pt=MAGAZINES");

			// Keeps the click handler from returning until the page reports Complete, while still
			// processing queued window messages.
			for (;;)
			{
				Application.DoEvents();

				if (webBrowser.ReadyState == WebBrowserReadyState.Complete) break;
			}
		}

		private void BtnBack_Click(object sender, System.EventArgs e)
		{
			webBrowser.GoBack();
		}

		private void BtnFoward_Click(object sender, System.EventArgs e)
		{
			webBrowser.GoForward();
		}

		private void webBrowser_DocumentCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
		{
			// Mirrors the loaded page's address so the update button can reload it or navigate to
			// an edited copy.
			TxtUrl.Text = webBrowser.Url.ToString();
		}

		private void BtnUpdate_Click(object sender, System.EventArgs e)
		{
			webBrowser.Navigate(TxtUrl.Text);
		}

		private void FrmBrowser_Resize(object sender, System.EventArgs e)
		{
			Size size = this.ClientSize;
			// Keeps a 20-pixel width margin and a 150-pixel height margin; a 713x625 client area
			// gives a 693x475 browser.
			webBrowser.Size=new Size(size.Width-20, size.Height-150);
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

	
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.txtText = new System.Windows.Forms.TextBox();
			this.BtnSearch = new System.Windows.Forms.Button();
			this.webBrowser = new System.Windows.Forms.WebBrowser();
			this.BtnBack = new System.Windows.Forms.Button();
			this.BtnFoward = new System.Windows.Forms.Button();
			this.TxtUrl = new System.Windows.Forms.TextBox();
			this.BtnUpdate = new System.Windows.Forms.Button();
			this.rBtnBook = new System.Windows.Forms.RadioButton();
			this.rBtnMagazine = new System.Windows.Forms.RadioButton();
			this.gBoxOption = new System.Windows.Forms.GroupBox();
			this.gBoxOption.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtText
			// 
			this.txtText.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.txtText.Location = new System.Drawing.Point(12, 17);
			this.txtText.Name = "txtText";
			this.txtText.Size = new System.Drawing.Size(298, 28);
			this.txtText.TabIndex = 0;
			// 
			// BtnSearch
			// 
			this.BtnSearch.Location = new System.Drawing.Point(316, 17);
			this.BtnSearch.Name = "BtnSearch";
			this.BtnSearch.Size = new System.Drawing.Size(75, 28);
			this.BtnSearch.TabIndex = 1;
			this.BtnSearch.Text = "検索";
			this.BtnSearch.UseVisualStyleBackColor = true;
			this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
			// 
			// webBrowser
			// 
			this.webBrowser.Location = new System.Drawing.Point(13, 92);
			this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.Size = new System.Drawing.Size(688, 508);
			this.webBrowser.TabIndex = 0;
			this.webBrowser.TabStop = false;
			this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
			// 
			// BtnBack
			// 
			this.BtnBack.Location = new System.Drawing.Point(13, 66);
			this.BtnBack.Name = "BtnBack";
			this.BtnBack.Size = new System.Drawing.Size(29, 20);
			this.BtnBack.TabIndex = 2;
			this.BtnBack.Text = "←";
			this.BtnBack.UseVisualStyleBackColor = true;
			this.BtnBack.Click += new System.EventHandler(this.BtnBack_Click);
			// 
			// BtnFoward
			// 
			this.BtnFoward.Location = new System.Drawing.Point(48, 66);
			this.BtnFoward.Name = "BtnFoward";
			this.BtnFoward.Size = new System.Drawing.Size(28, 20);
			this.BtnFoward.TabIndex = 3;
			this.BtnFoward.Text = "→";
			this.BtnFoward.UseVisualStyleBackColor = true;
			this.BtnFoward.Click += new System.EventHandler(this.BtnFoward_Click);
			// 
			// TxtUrl
			// 
			this.TxtUrl.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.TxtUrl.Location = new System.Drawing.Point(82, 66);
			this.TxtUrl.Name = "TxtUrl";
			this.TxtUrl.Size = new System.Drawing.Size(558, 20);
			this.TxtUrl.TabIndex = 4;
			// 
			// BtnUpdate
			// 
			this.BtnUpdate.Location = new System.Drawing.Point(647, 66);
			this.BtnUpdate.Name = "BtnUpdate";
			this.BtnUpdate.Size = new System.Drawing.Size(54, 20);
			this.BtnUpdate.TabIndex = 5;
			this.BtnUpdate.Text = "表示";
			this.BtnUpdate.UseVisualStyleBackColor = true;
			this.BtnUpdate.Click += new System.EventHandler(this.BtnUpdate_Click);
			// 
			// rBtnBook
			// 
			this.rBtnBook.AutoSize = true;
			this.rBtnBook.Checked = true;
			this.rBtnBook.Location = new System.Drawing.Point(6, 11);
			this.rBtnBook.Name = "rBtnBook";
			this.rBtnBook.Size = new System.Drawing.Size(47, 16);
			this.rBtnBook.TabIndex = 6;
			this.rBtnBook.TabStop = true;
			this.rBtnBook.Text = "書籍";
			this.rBtnBook.UseVisualStyleBackColor = true;
			// 
			// rBtnMagazine
			// 
			this.rBtnMagazine.AutoSize = true;
			this.rBtnMagazine.Location = new System.Drawing.Point(59, 11);
			this.rBtnMagazine.Name = "rBtnMagazine";
			this.rBtnMagazine.Size = new System.Drawing.Size(47, 16);
			this.rBtnMagazine.TabIndex = 7;
			this.rBtnMagazine.Text = "雑誌";
			this.rBtnMagazine.UseVisualStyleBackColor = true;
			// 
			// gBoxOption
			// 
			this.gBoxOption.Controls.Add(this.rBtnBook);
			this.gBoxOption.Controls.Add(this.rBtnMagazine);
			this.gBoxOption.Location = new System.Drawing.Point(409, 12);
			this.gBoxOption.Name = "gBoxOption";
			this.gBoxOption.Size = new System.Drawing.Size(116, 33);
			this.gBoxOption.TabIndex = 8;
			this.gBoxOption.TabStop = false;
			// 
			// FrmBrowser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(713, 625);
			this.Controls.Add(this.gBoxOption);
			this.Controls.Add(this.BtnUpdate);
			this.Controls.Add(this.TxtUrl);
			this.Controls.Add(this.BtnFoward);
			this.Controls.Add(this.BtnBack);
			this.Controls.Add(this.webBrowser);
			this.Controls.Add(this.BtnSearch);
			this.Controls.Add(this.txtText);
			this.Name = "FrmBrowser";
			this.Text = "google図書検索";
			this.Resize += new System.EventHandler(this.FrmBrowser_Resize);
			this.gBoxOption.ResumeLayout(false);
			this.gBoxOption.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Blocks on the message loop until the form closes.
			Application.Run(new FrmBrowser());
		}
	}
}

/*
 * A modal dialog that edits an EBookProperty. The constructor stores the object, and Load copies
 * each of its fields into the controls, fills the font lists and sets the key box's state from the
 * registration checks. OK requires a title and a key that is either empty or valid. Only then does
 * it copy every control back into the same object and report OK. Cancel, or the Escape key through
 * CancelButton, closes the dialog without writing anything. The brief can also be edited in a
 * separate FormEditBrief dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PinkieControls;

namespace TalvaVik {
	/// <summary>
	/// Dialog that edits the given EBookProperty in place and writes to it only when OK passes
	/// validation.
	/// </summary>
	public class FormEditEBookProperty : System.Windows.Forms.Form
	{
		private PinkieControls.ButtonXP btnOk;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox cbxCategory1;
		private System.Windows.Forms.TextBox edtTitle;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cbxCategory2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox edtAuthor;
		private System.Windows.Forms.TextBox edtISDN;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox edtEISDN;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox edtCopyrightBy;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox edtAward;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox edtPublisher;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox edtCreateYear;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox edtTranslator;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox edtBrief;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox edtFileName;
		private PinkieControls.ButtonXP btnCancel;
		private System.Windows.Forms.ComboBox cbxFontName;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.ComboBox cbxFontSize;
		private PinkieControls.ButtonXP btnEditBrief;
		private ExtendedDotNET.Controls.Panels.Panel panel1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox picLock;
		/// <summary>
		/// This is the caller's own object, not a copy, so the caller reads the edits from it after
		/// ShowDialog returns OK.
		/// </summary>
		public EBookProperty eBookProp;
    private AMS.TextBox.MaskedTextBox edtKey;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// These 16 point sizes are offered in cbxFontSize in this order and are added as ints.
		/// </summary>
		private int[] arySize = new int[16] {8, 9, 10, 12, 14, 16, 18, 20, 22, 24, 30, 32, 36, 48, 56, 72};

		/// <summary>
		/// The controls are not filled here but in Load. Changes made to eBookProp before the
		/// dialog is shown still appear in it.
		/// </summary>
		public FormEditEBookProperty(EBookProperty eBookProp)
		{
			InitializeComponent();
			this.eBookProp = eBookProp;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Both category lists get identical items and keep the default DropDown style, so free
		/// text is allowed there. The key mask has 14 positions including two dashes, which matches
		/// the length that CheckProductCodeKey tests. btnCancel returns Cancel directly, while
		/// btnOk reports OK only through its Click handler.
		/// </summary>
		private void InitializeComponent()
		{
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormEditEBookProperty));
      this.btnOk = new PinkieControls.ButtonXP();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.cbxCategory1 = new System.Windows.Forms.ComboBox();
      this.edtTitle = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.cbxCategory2 = new System.Windows.Forms.ComboBox();
      this.label6 = new System.Windows.Forms.Label();
      this.edtAuthor = new System.Windows.Forms.TextBox();
      this.edtISDN = new System.Windows.Forms.TextBox();
      this.label7 = new System.Windows.Forms.Label();
      this.edtEISDN = new System.Windows.Forms.TextBox();
      this.label8 = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.edtCopyrightBy = new System.Windows.Forms.TextBox();
      this.label10 = new System.Windows.Forms.Label();
      this.edtAward = new System.Windows.Forms.TextBox();
      this.label11 = new System.Windows.Forms.Label();
      this.edtPublisher = new System.Windows.Forms.TextBox();
      this.label12 = new System.Windows.Forms.Label();
      this.edtCreateYear = new System.Windows.Forms.TextBox();
      this.label13 = new System.Windows.Forms.Label();
      this.edtTranslator = new System.Windows.Forms.TextBox();
      this.label14 = new System.Windows.Forms.Label();
      this.edtBrief = new System.Windows.Forms.TextBox();
      this.label15 = new System.Windows.Forms.Label();
      this.label16 = new System.Windows.Forms.Label();
      this.edtFileName = new System.Windows.Forms.TextBox();
      this.btnCancel = new PinkieControls.ButtonXP();
      this.cbxFontName = new System.Windows.Forms.ComboBox();
      this.label17 = new System.Windows.Forms.Label();
      this.label18 = new System.Windows.Forms.Label();
      this.cbxFontSize = new System.Windows.Forms.ComboBox();
      this.btnEditBrief = new PinkieControls.ButtonXP();
      this.panel1 = new ExtendedDotNET.Controls.Panels.Panel();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.picLock = new System.Windows.Forms.PictureBox();
      this.edtKey = new AMS.TextBox.MaskedTextBox();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnOk
      // 
      this.btnOk.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(250)));
      this.btnOk.DefaultScheme = true;
      this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
      this.btnOk.Hint = "";
      this.btnOk.Location = new System.Drawing.Point(440, 416);
      this.btnOk.Name = "btnOk";
      this.btnOk.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
      this.btnOk.Size = new System.Drawing.Size(96, 40);
      this.btnOk.TabIndex = 17;
      this.btnOk.Text = "OK";
      this.btnOk.TextColor = System.Drawing.Color.Navy;
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // groupBox1
      // 
      this.groupBox1.Location = new System.Drawing.Point(0, 392);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(664, 9);
      this.groupBox1.TabIndex = 37;
      this.groupBox1.TabStop = false;
      // 
      // cbxCategory1
      // 
      this.cbxCategory1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.cbxCategory1.Items.AddRange(new object[] {
                                                      "กฎหมาย",
                                                      "กฎหมาย : กฎกระทรวง",
                                                      "กฎหมาย : พรบ.",
                                                      "กฎหมาย : ระเบียบสำนักนายกฯ",
                                                      "กฎหมาย : รัฐธรรมนูญ",
                                                      "กฎหมาย : สัญญา",
                                                      "กวีนิพนธ์",
                                                      "กวีนิพนธ์ : กลอน",
                                                      "กวีนิพนธ์ : กาพย์",
                                                      "กวีนิพนธ์ : โคลง",
                                                      "กวีนิพนธ์ : ฉันท์",
                                                      "กวีนิพนธ์ : ร้อยแก้ว",
                                                      "การขนส่ง",
                                                      "การขนส่ง : การสื่อสาร",
                                                      "การขนส่ง : เครื่องบิน",
                                                      "การขนส่ง : รถยนต์",
                                                      "การขนส่ง : เรือ",
                                                      "การงานอาชีพ",
                                                      "การงานอาชีพ : การลงทุน",
                                                      "การงานอาชีพ : อาชีพในบ้าน",
                                                      "การบริหาร",
                                                      "การบริหาร : การเงิน / การธนาคาร",
                                                      "การบริหาร : การจัดการ",
                                                      "การบริหาร : การตลาด",
                                                      "การบริหาร : การบัญชี",
                                                      "การบริหาร : งานบุคคล / แรงงาน / สวัสดิการสังคม",
                                                      "การบริหาร : ตลาดเงิน / ตลาดทุน / บริษัทจดทะเบียน",
                                                      "การบริหาร : นิเทศศาสตร์",
                                                      "การบริหาร : บริหารธุรกิจ",
                                                      "การบริหาร : ภาษีอากร",
                                                      "การพัฒนาตนเอง",
                                                      "การเมือง",
                                                      "การเมือง : กระทรวง",
                                                      "การเมือง : การคลัง",
                                                      "การเมือง : การฑูต",
                                                      "การเมือง : การปกครอง",
                                                      "การเมือง : พรรคการเมือง / การเลือกตั้ง",
                                                      "การเมือง : ระหว่างประเทศ",
                                                      "การเมือง : รัฐบาล",
                                                      "การเมือง : รัฐศาสตร์",
                                                      "การเมือง : ราชการ",
                                                      "การเมือง : เศรษฐศาสตร์",
                                                      "การเมือง : สังคมศาสตร์",
                                                      "การเมือง : องค์กรอิสระ",
                                                      "การศึกษา",
                                                      "การศึกษา : ก่อนประถมศึกษา",
                                                      "การศึกษา : ประถมศึกษา",
                                                      "การศึกษา : มัธยมศึกษา",
                                                      "การศึกษา : วิทยาลัย",
                                                      "การศึกษา : มหาวิทยาลัย",
                                                      "การศึกษา : ปริญญาโท-เอก",
                                                      "การศึกษา : การศึกษานอกระบบ",
                                                      "การศึกษา : ต่างประเทศ",
                                                      "กีฬา",
                                                      "กีฬา : กรีฑา",
                                                      "กีฬา : กลางแจ้ง",
                                                      "กีฬา : เกมกล",
                                                      "กีฬา : นันทนาการ",
                                                      "กีฬา : ในร่ม",
                                                      "ข่าว",
                                                      "ข่าว : การเมือง / การปกครอง",
                                                      "ข่าว : การศึกษา",
                                                      "ข่าว : กีฬา",
                                                      "ข่าว : เกษตรกรรม",
                                                      "ข่าว : ต่างประเทศ",
                                                      "ข่าว : ในประเทศ",
                                                      "ข่าว : ในพระราชสำนัก",
                                                      "ข่าว : บันเทิง",
                                                      "ข่าว : เศรษฐกิจ",
                                                      "ข่าว : สังคม / บุคคล",
                                                      "ข่าว : สาธารณูปโภค",
                                                      "ข่าว : อาชญากรรม / ภัยสังคม",
                                                      "ข่าว : ไอที",
                                                      "ครอบครัว",
                                                      "ครอบครัว : ความสัมพันธ์ในครอบครัว",
                                                      "ครอบครัว : แม่และเด็ก",
                                                      "ความรู้รอบตัว",
                                                      "ความรู้รอบตัว : ต่างประเทศ",
                                                      "ความรู้รอบตัว : ในประเทศ",
                                                      "ความรู้รอบตัว : บุคคลสำคัญ",
                                                      "คอมพิวเตอร์",
                                                      "คอมพิวเตอร์ : ซอฟต์แวร์",
                                                      "คอมพิวเตอร์ : เทคโนโลยี",
                                                      "คอมพิวเตอร์ : อินเตอร์เน็ต",
                                                      "คอมพิวเตอร์ : ฮาร์ดแวร์",
                                                      "คู่มือสอบ",
                                                      "คู่มือสอบ : เข้าทำงาน",
                                                      "คู่มือสอบ : เลื่อนตำแหน่ง",
                                                      "งานอดิเรก",
                                                      "งานอดิเรก : งานฝีมือ",
                                                      "จิตวิทยา",
                                                      "จิตวิทยา : จิตเวชศาสตร์",
                                                      "ช่าง",
                                                      "ช่าง : ก่อสร้าง",
                                                      "ช่าง : เครื่องใช้ไฟฟ้า",
                                                      "ช่าง : โทรศัพท์",
                                                      "ช่าง : ประปา",
                                                      "ช่าง : ไฟฟ้า",
                                                      "ทหาร-ตำรวจ",
                                                      "ท่องเที่ยว",
                                                      "ท่องเที่ยว : คู่มือนักเดินทาง",
                                                      "ท่องเที่ยว : ธรรมชาติ",
                                                      "ท่องเที่ยว : ประสบการณ์ท่องเที่ยว ",
                                                      "ท่องเที่ยว : เมือง",
                                                      "ธรรมชาติ",
                                                      "ธรรมชาติ : ทรัพยากรธรรมชาติ",
                                                      "ธรรมชาติ : สิ่งแวดล้อม",
                                                      "นวนิยาย",
                                                      "นวนิยาย : จารกรรม",
                                                      "นวนิยาย : ตลก / ขำขัน",
                                                      "นวนิยาย : น่าเกลียดน่ากลัว",
                                                      "นวนิยาย : ผจญภัย",
                                                      "นวนิยาย : เรื่องสั้น",
                                                      "นวนิยาย : โรแมนติก",
                                                      "นวนิยาย : ลึกลับ",
                                                      "นวนิยาย : วิทยศาสตร์",
                                                      "นวนิยาย : สงคราม",
                                                      "นวนิยาย : อาชญากรรม",
                                                      "นิตยสาร",
                                                      "นิตยสาร : แฟชั่น",
                                                      "นิตยสาร : ไลฟ์สไตล์",
                                                      "นิตยสาร : วารสาร",
                                                      "นิตยสาร : สารคดี",
                                                      "นิยาย",
                                                      "นิยาย : เทพนิยาย",
                                                      "นิยาย : นิยายจีนกำลังภายใน",
                                                      "นิยาย : นิยายไทย",
                                                      "นิยาย : นิยายแปล",
                                                      "นิยาย : เรื่องสั้น",
                                                      "นิยาย : วิทยาศาสตร์",
                                                      "บันเทิง",
                                                      "บันเทิง : เกม",
                                                      "บันเทิง : ดนตรี",
                                                      "บันเทิง : โทรทัศน์",
                                                      "บันเทิง : ภาพยนตร์",
                                                      "บันเทิง : หนังละคร",
                                                      "บ้านและที่อยู่อาศัย",
                                                      "บ้านและที่อยู่อาศัย : เครื่องมือ",
                                                      "บ้านและที่อยู่อาศัย : ช่าง",
                                                      "บ้านและที่อยู่อาศัย : สวน",
                                                      "ประวัติศาสตร์",
                                                      "ประวัติศาสตร์ : ชีวประวัติ",
                                                      "ประวัติศาสตร์ : โบราณคดี",
                                                      "ประวัติศาสตร์ : โบราณวัตถุ",
                                                      "ประวัติศาสตร์ : โบราณสถาน",
                                                      "พจนานุกรม",
                                                      "พจนานุกรม : พจนานุกรมสำหรับเด็ก",
                                                      "พจนานุกรม : สารานุกรม",
                                                      "พจนานุกรม : สารานุกรมสำหรับเด็ก",
                                                      "พระราชวงศ์",
                                                      "พระราชวงศ์ : พระนิพนธ์",
                                                      "พระราชวงศ์ : พระบรมราโชวาท",
                                                      "พระราชวงศ์ : พระราชกรณียกิจ",
                                                      "พระราชวงศ์ : พระราชดำรัส",
                                                      "พระราชวงศ์ : พระราชนิพนธ์",
                                                      "พระราชวงศ์ : พระราชประวัติ",
                                                      "เพศศึกษา",
                                                      "เพศศึกษา : รักร่วมเพศ",
                                                      "เพศศึกษา : ความรู้ทั่วไป",
                                                      "ภาษาต่างประเทศ",
                                                      "ภาษาต่างประเทศ : ภาษาจีน",
                                                      "ภาษาต่างประเทศ : ภาษาญี่ปุ่น",
                                                      "ภาษาต่างประเทศ : ภาษาฝรั่งเศส",
                                                      "ภาษาต่างประเทศ : ภาษาเยอรมัน",
                                                      "ภาษาต่างประเทศ : ภาษาอังกฤษ",
                                                      "ภาษาต่างประเทศ : ภาษาอิตาลี",
                                                      "รายงาน",
                                                      "รายงาน : คำวิจารณ์",
                                                      "รายงาน : งานวิจัย",
                                                      "รายงาน : บทความ",
                                                      "รายงาน : บทวิจัยวิเคราะห์วิชาการ",
                                                      "รายงาน : อ้างอิง",
                                                      "วรรณกรรม",
                                                      "วรรณกรรม : ชีวิตคนดัง",
                                                      "วรรณกรรม : เรื่องจริง",
                                                      "วรรณกรรม : วรรณกรรมจรรโลงใจ",
                                                      "วรรณกรรม : วรรณกรรมเยาวชน",
                                                      "วรรณกรรม : วรรณกรรมอ่านสนุก",
                                                      "วรรณกรรม : สมุดบันทึก",
                                                      "วิทยาศาสตร์",
                                                      "วิทยาศาสตร์ : คณิตศาสตร์",
                                                      "วิทยาศาสตร์ : เคมี",
                                                      "วิทยาศาสตร์ : ชีววิทยา",
                                                      "วิทยาศาสตร์ : ดาราศาสตร์",
                                                      "วิทยาศาสตร์ : ฟิสิกส์",
                                                      "วิทยาศาสตร์ : ภูมิศาสตร์",
                                                      "วิทยาศาสตร์ : มนุษยศาสตร์ ",
                                                      "วิทยาศาสตร์ : สถิติศาสตร์",
                                                      "วิทยาศาสตร์ประยุกต์",
                                                      "วิทยาศาสตร์ประยุกต์ : เกษตรศาสตร์",
                                                      "วิทยาศาสตร์ประยุกต์ : คหกรรมศาสตร์",
                                                      "วิทยาศาสตร์ประยุกต์ : พยาบาลศาสตร์",
                                                      "วิทยาศาสตร์ประยุกต์ : แพทย์ศาสตร์",
                                                      "วิทยาศาสตร์ประยุกต์ : เภสัชศาสตร์",
                                                      "วิทยาศาสตร์ประยุกต์ : วิศวกรรมศาสตร์",
                                                      "วิทยาศาสตร์ประยุกต์ : ศัลยศาสตร์",
                                                      "วิทยาศาสตร์ประยุกต์ : สัตวบาล",
                                                      "วิทยาศาสตร์ประยุกต์ : สาธารณสุขศาสตร์",
                                                      "วิทยาศาสตร์ประยุกต์ : สูติศาสตร์",
                                                      "วิทยาศาสตร์ประยุกต์ : อายุรศาสตร์",
                                                      "ศาสนา",
                                                      "ศาสนา : ความเชื่อ",
                                                      "ศาสนา : ธรรมะ",
                                                      "ศาสนา : ปรัชญา",
                                                      "ศาสนา : ลัทธิ",
                                                      "ศิลปะ",
                                                      "ศิลปะ : การถ่ายภาพ",
                                                      "ศิลปะ : ดนตรี",
                                                      "ศิลปะ : นาฏศิลป์",
                                                      "ศิลปะ : วัฒนธรรม",
                                                      "ศิลปะ : สมุดภาพ",
                                                      "สถาปัตยกรรม",
                                                      "สถาปัตยกรรม : ก่อสร้าง",
                                                      "สถาปัตยกรรม : การออกแบบ",
                                                      "สถาปัตยกรรม : ช่าง",
                                                      "สถาปัตยกรรม : วัสดุ / อุปกรณ์ก่อสร้าง",
                                                      "สิ่งมีชีวิต",
                                                      "สิ่งมีชีวิต : เกษตรกรรม",
                                                      "สิ่งมีชีวิต : พืช",
                                                      "สิ่งมีชีวิต : ไม้ดอกไม้ประดับ",
                                                      "สิ่งมีชีวิต : สัตว์",
                                                      "สิ่งมีชีวิต : สัตว์เลี้ยง",
                                                      "สุขภาพ",
                                                      "สุขภาพ : กระชับรูปร่าง",
                                                      "สุขภาพ : การแพทย์",
                                                      "สุขภาพ : ความงาม",
                                                      "สุขภาพ : โรค / การรักษา",
                                                      "สุขภาพ : ยา",
                                                      "หนังสือเด็ก",
                                                      "หนังสือเด็ก : ส่งเสริมการอ่าน",
                                                      "หนังสือเด็ก : อายุ 1-5 ปี",
                                                      "หนังสือเด็ก : อายุ 6-11 ปี",
                                                      "หนังสือวัยรุ่น",
                                                      "หนังสือวัยรุ่น : อายุ 12-19 ปี",
                                                      "โหราศาสตร์",
                                                      "โหราศาสตร์ : พยากรณ์",
                                                      "โหราศาสตร์ : ไสยศาสตร์",
                                                      "อาหาร",
                                                      "อาหาร : การทำอาหาร / ตำราอาหาร",
                                                      "อาหาร : เครื่องดื่ม",
                                                      "อาหาร : โภชนาการ",
                                                      "อาหาร : สมุนไพร",
                                                      "อุตสาหกรรม",
                                                      "อุตสาหกรรม : กระดาษ",
                                                      "อุตสาหกรรม : ก่อสร้าง / วัสดุ / อุปกรณ์ก่อสร้าง",
                                                      "อุตสาหกรรม : การเกษตร",
                                                      "อุตสาหกรรม : การพิมพ์",
                                                      "อุตสาหกรรม : การส่งออก",
                                                      "อุตสาหกรรม : ของเล่น",
                                                      "อุตสาหกรรม : เครื่องดื่ม",
                                                      "อุตสาหกรรม : เครื่องแต่งกาย",
                                                      "อุตสาหกรรม : เครื่องประดับ",
                                                      "อุตสาหกรรม : เครื่องมือ / เครื่องใช้ไฟฟ้า",
                                                      "อุตสาหกรรม : เครื่องเรือน",
                                                      "อุตสาหกรรม : น้ำตาล",
                                                      "อุตสาหกรรม : น้ำมัน",
                                                      "อุตสาหกรรม : เนื้อสัตว์",
                                                      "อุตสาหกรรม : ในครอบครัว",
                                                      "อุตสาหกรรม : บริการ",
                                                      "อุตสาหกรรม : บุหรี่",
                                                      "อุตสาหกรรม : ปิโตรเคมี / เคมี",
                                                      "อุตสาหกรรม : ปิโตรเลียม",
                                                      "อุตสาหกรรม : ผลิตภัณฑ์นม",
                                                      "อุตสาหกรรม : มันสำปะหลัง",
                                                      "อุตสาหกรรม : ยางพารา",
                                                      "อุตสาหกรรม : ยานยนต์ / รถยนต์",
                                                      "อุตสาหกรรม : ลูกกวาด / ขนมขบเคี้ยว",
                                                      "อุตสาหกรรม : โลหะ / สแตนเลส / เหล็ก",
                                                      "อุตสาหกรรม : เวชภัณฑ์",
                                                      "อุตสาหกรรม : สิ่งทอ",
                                                      "อุตสาหกรรม : สินค้าเครื่องอุปโภคบริโภค",
                                                      "อุตสาหกรรม : เหมืองแร่",
                                                      "อุตสาหกรรม : อาหารกระป๋อง",
                                                      "อุตสาหกรรม : อาหารแช่แข็ง",
                                                      "อุตสาหกรรม : อาหารเสริม / อาหารเพื่อสุขภาพ",
                                                      "อุตสาหกรรม : อาหารอื่นๆ (อาหารเด็ก / อาหารว่าง / อาหารแปรรูป)",
                                                      "อุตสาหกรรม : อิเล็กทรอนิกส์",
                                                      "อื่นๆ",
                                                      "อื่นๆ : ส่วนตัว"});
      this.cbxCategory1.Location = new System.Drawing.Point(112, 122);
      this.cbxCategory1.Name = "cbxCategory1";
      this.cbxCategory1.Size = new System.Drawing.Size(200, 21);
      this.cbxCategory1.TabIndex = 1;
      // 
      // edtTitle
      // 
      this.edtTitle.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.edtTitle.Location = new System.Drawing.Point(112, 90);
      this.edtTitle.Name = "edtTitle";
      this.edtTitle.Size = new System.Drawing.Size(200, 21);
      this.edtTitle.TabIndex = 0;
      this.edtTitle.Text = "";
      // 
      // label3
      // 
      this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0xDE)));
      this.label3.ForeColor = System.Drawing.Color.Navy;
      this.label3.Location = new System.Drawing.Point(24, 92);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(80, 16);
      this.label3.TabIndex = 19;
      this.label3.Text = "Title :";
      this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label4
      // 
      this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0xDE)));
      this.label4.ForeColor = System.Drawing.Color.Navy;
      this.label4.Location = new System.Drawing.Point(24, 124);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(80, 16);
      this.label4.TabIndex = 18;
      this.label4.Text = "Category 1 :";
      this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label5
      // 
      this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0xDE)));
      this.label5.ForeColor = System.Drawing.Color.Navy;
      this.label5.Location = new System.Drawing.Point(24, 156);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(80, 16);
      this.label5.TabIndex = 17;
      this.label5.Text = "Category 2 :";
      this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // cbxCategory2
      // 
      this.cbxCategory2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.cbxCategory2.Items.AddRange(new object[] {
                                                      "กฎหมาย",
                                                      "กฎหมาย : กฎกระทรวง",
                                                      "กฎหมาย : พรบ.",
                                                      "กฎหมาย : ระเบียบสำนักนายกฯ",
                                                      "กฎหมาย : รัฐธรรมนูญ",
                                                      "กฎหมาย : สัญญา",
                                                      "กวีนิพนธ์",
                                                      "กวีนิพนธ์ : กลอน",
                                                      "กวีนิพนธ์ : กาพย์",
                                                      "กวีนิพนธ์ : โคลง",
                                                      "กวีนิพนธ์ : ฉันท์",
                                                      "กวีนิพนธ์ : ร้อยแก้ว",
                                                      "การขนส่ง",
                                                      "การขนส่ง : การสื่อสาร",
                                                      "การขนส่ง : เครื่องบิน",
                                                      "การขนส่ง : รถยนต์",
                                                      "การขนส่ง : เรือ",
                                                      "การงานอาชีพ",
                                                      "การงานอาชีพ : การลงทุน",
                                                      "การงานอาชีพ : อาชีพในบ้าน",
                                                      "การบริหาร",
                                                      "การบริหาร : การเงิน / การธนาคาร",
                                                      "การบริหาร : การจัดการ",
                                                      "การบริหาร : การตลาด",
                                                      "การบริหาร : การบัญชี",
                                                      "การบริหาร : งานบุคคล / แรงงาน / สวัสดิการสังคม",
                                                      "การบริหาร : ตลาดเงิน / ตลาดทุน / บริษัทจดทะเบียน",
                                                      "การบริหาร : นิเทศศาสตร์",
                                                      "การบริหาร : บริหารธุรกิจ",
                                                      "การบริหาร : ภาษีอากร",
                                                      "การพัฒนาตนเอง",
                                                      "การเมือง",
                                                      "การเมือง : กระทรวง",
                                                      "การเมือง : การคลัง",
                                                      "การเมือง : การฑูต",
                                                      "การเมือง : การปกครอง",
                                                      "การเมือง : พรรคการเมือง / การเลือกตั้ง",
                                                      "การเมือง : ระหว่างประเทศ",
                                                      "การเมือง : รัฐบาล",
                                                      "การเมือง : รัฐศาสตร์",
                                                      "การเมือง : ราชการ",
                                                      "การเมือง : เศรษฐศาสตร์",
                                                      "การเมือง : สังคมศาสตร์",
                                                      "การเมือง : องค์กรอิสระ",
                                                      "การศึกษา",
                                                      "การศึกษา : ก่อนประถมศึกษา",
                                                      "การศึกษา : ประถมศึกษา",
                                                      "การศึกษา : มัธยมศึกษา",
                                                      "การศึกษา : วิทยาลัย",
                                                      "การศึกษา : มหาวิทยาลัย",
                                                      "การศึกษา : ปริญญาโท-เอก",
                                                      "การศึกษา : การศึกษานอกระบบ",
                                                      "การศึกษา : ต่างประเทศ",
                                                      "กีฬา",
                                                      "กีฬา : กรีฑา",
                                                      "กีฬา : กลางแจ้ง",
                                                      "กีฬา : เกมกล",
                                                      "กีฬา : นันทนาการ",
                                                      "กีฬา : ในร่ม",
                                                      "ข่าว",
                                                      "ข่าว : การเมือง / การปกครอง",
                                                      "ข่าว : การศึกษา",
                                                      "ข่าว : กีฬา",
                                                      "ข่าว : เกษตรกรรม",
                                                      "ข่าว : ต่างประเทศ",
                                                      "ข่าว : ในประเทศ",
                                                      "ข่าว : ในพระราชสำนัก",
                                                      "ข่าว : บันเทิง",
                                                      "ข่าว : เศรษฐกิจ",
                                                      "ข่าว : สังคม / บุคคล",
                                                      "ข่าว : สาธารณูปโภค",
                                                      "ข่าว : อาชญากรรม / ภัยสังคม",
                                                      "ข่าว : ไอที",
                                                      "ครอบครัว",
                                                      "ครอบครัว : ความสัมพันธ์ในครอบครัว",
                                                      "ครอบครัว : แม่และเด็ก",
                                                      "ความรู้รอบตัว",
                                                      "ความรู้รอบตัว : ต่างประเทศ",
                                                      "ความรู้รอบตัว : ในประเทศ",
                                                      "ความรู้รอบตัว : บุคคลสำคัญ",
                                                      "คอมพิวเตอร์",
                                                      "คอมพิวเตอร์ : ซอฟต์แวร์",
                                                      "คอมพิวเตอร์ : เทคโนโลยี",
                                                      "คอมพิวเตอร์ : อินเตอร์เน็ต",
                                                      "คอมพิวเตอร์ : ฮาร์ดแวร์",
                                                      "คู่มือสอบ",
                                                      "คู่มือสอบ : เข้าทำงาน",
                                                      "คู่มือสอบ : เลื่อนตำแหน่ง",
                                                      "งานอดิเรก",
                                                      "งานอดิเรก : งานฝีมือ",
                                                      "จิตวิทยา",
                                                      "จิตวิทยา : จิตเวชศาสตร์",
                                                      "ช่าง",
                                                      "ช่าง : ก่อสร้าง",
                                                      "ช่าง : เครื่องใช้ไฟฟ้า",
                                                      "ช่าง : โทรศัพท์",
                                                      "ช่าง : ประปา",
                                                      "ช่าง : ไฟฟ้า",
                                                      "ทหาร-ตำรวจ",
                                                      "ท่องเที่ยว",
                                                      "ท่องเที่ยว : คู่มือนักเดินทาง",
                                                      "ท่องเที่ยว : ธรรมชาติ",
                                                      "ท่องเที่ยว : ประสบการณ์ท่องเที่ยว ",
                                                      "ท่องเที่ยว : เมือง",
                                                      "ธรรมชาติ",
                                                      "ธรรมชาติ : ทรัพยากรธรรมชาติ",
                                                      "ธรรมชาติ : สิ่งแวดล้อม",
                                                      "นวนิยาย",
                                                      "นวนิยาย : จารกรรม",
                                                      "นวนิยาย : ตลก / ขำขัน",
                                                      "นวนิยาย : น่าเกลียดน่ากลัว",
                                                      "นวนิยาย : ผจญภัย",
                                                      "นวนิยาย : เรื่องสั้น",
                                                      "นวนิยาย : โรแมนติก",
                                                      "นวนิยาย : ลึกลับ",
                                                      "นวนิยาย : วิทยศาสตร์",
                                                      "นวนิยาย : สงคราม",
                                                      "นวนิยาย : อาชญากรรม",
                                                      "นิตยสาร",
                                                      "นิตยสาร : แฟชั่น",
                                                      "นิตยสาร : ไลฟ์สไตล์",
                                                      "นิตยสาร : วารสาร",
                                                      "นิตยสาร : สารคดี",
                                                      "นิยาย",
                                                      "นิยาย : เทพนิยาย",
                                                      "นิยาย : นิยายจีนกำลังภายใน",
                                                      "นิยาย : นิยายไทย",
                                                      "นิยาย : นิยายแปล",
                                                      "นิยาย : เรื่องสั้น",
                                                      "นิยาย : วิทยาศาสตร์",
                                                      "บันเทิง",
                                                      "บันเทิง : เกม",
                                                      "บันเทิง : ดนตรี",
                                                      "บันเทิง : โทรทัศน์",
                                                      "บันเทิง : ภาพยนตร์",
                                                      "บันเทิง : หนังละคร",
                                                      "บ้านและที่อยู่อาศัย",
                                                      "บ้านและที่อยู่อาศัย : เครื่องมือ",
                                                      "บ้านและที่อยู่อาศัย : ช่าง",
                                                      "บ้านและที่อยู่อาศัย : สวน",
                                                      "ประวัติศาสตร์",
                                                      "ประวัติศาสตร์ : ชีวประวัติ",
                                                      "ประวัติศาสตร์ : โบราณคดี",
                                                      "ประวัติศาสตร์ : โบราณวัตถุ",
                                                      "ประวัติศาสตร์ : โบราณสถาน",
                                                      "พจนานุกรม",
                                                      "พจนานุกรม : พจนานุกรมสำหรับเด็ก",
                                                      "พจนานุกรม : สารานุกรม",
                                                      "พจนานุกรม : สารานุกรมสำหรับเด็ก",
                                                      "พระราชวงศ์",
                                                      "พระราชวงศ์ : พระนิพนธ์",
                                                      "พระราชวงศ์ : พระบรมราโชวาท",
                                                      "พระราชวงศ์ : พระราชกรณียกิจ",
                                                      "พระราชวงศ์ : พระราชดำรัส",
                                                      "พระราชวงศ์ : พระราชนิพนธ์",
                                                      "พระราชวงศ์ : พระราชประวัติ",
                                                      "เพศศึกษา",
                                                      "เพศศึกษา : รักร่วมเพศ",
                                                      "เพศศึกษา : ความรู้ทั่วไป",
                                                      "ภาษาต่างประเทศ",
                                                      "ภาษาต่างประเทศ : ภาษาจีน",
                                                      "ภาษาต่างประเทศ : ภาษาญี่ปุ่น",
                                                      "ภาษาต่างประเทศ : ภาษาฝรั่งเศส",
                                                      "ภาษาต่างประเทศ : ภาษาเยอรมัน",
                                                      "ภาษาต่างประเทศ : ภาษาอังกฤษ",
                                                      "ภาษาต่างประเทศ : ภาษาอิตาลี",
                                                      "รายงาน",
                                                      "รายงาน : คำวิจารณ์",
                                                      "รายงาน : งานวิจัย",
                                                      "รายงาน : บทความ",
                                                      "รายงาน : บทวิจัยวิเคราะห์วิชาการ",
                                                      "รายงาน : อ้างอิง",
                                                      "วรรณกรรม",
                                                      "วรรณกรรม : ชีวิตคนดัง",
                                                      "วรรณกรรม : เรื่องจริง",
                                                      "วรรณกรรม : วรรณกรรมจรรโลงใจ",
                                                      "วรรณกรรม : วรรณกรรมเยาวชน",
                                                      "วรรณกรรม : วรรณกรรมอ่านสนุก",
                                                      "วรรณกรรม : สมุดบันทึก",
                                                      "วิทยาศาสตร์",
                                                      "วิทยาศาสตร์ : คณิตศาสตร์",
                                                      "วิทยาศาสตร์ : เคมี",
                                                      "วิทยาศาสตร์ : ชีววิทยา",
                                                      "วิทยาศาสตร์ : ดาราศาสตร์",
                                                      "วิทยาศาสตร์ : ฟิสิกส์",
                                                      "วิทยาศาสตร์ : ภูมิศาสตร์",
                                                      "วิทยาศาสตร์ : มนุษยศาสตร์ ",
                                                      "วิทยาศาสตร์ : สถิติศาสตร์",
                                                      "วิทยาศาสตร์ประยุกต์",
                                                      "วิทยาศาสตร์ประยุกต์ : เกษตรศาสตร์",
                                                      "วิทยาศาสตร์ประยุกต์ : คหกรรมศาสตร์",
                                                      "วิทยาศาสตร์ประยุกต์ : พยาบาลศาสตร์",
                                                      "วิทยาศาสตร์ประยุกต์ : แพทย์ศาสตร์",
                                                      "วิทยาศาสตร์ประยุกต์ : เภสัชศาสตร์",
                                                      "วิทยาศาสตร์ประยุกต์ : วิศวกรรมศาสตร์",
                                                      "วิทยาศาสตร์ประยุกต์ : ศัลยศาสตร์",
                                                      "วิทยาศาสตร์ประยุกต์ : สัตวบาล",
                                                      "วิทยาศาสตร์ประยุกต์ : สาธารณสุขศาสตร์",
                                                      "วิทยาศาสตร์ประยุกต์ : สูติศาสตร์",
                                                      "วิทยาศาสตร์ประยุกต์ : อายุรศาสตร์",
                                                      "ศาสนา",
                                                      "ศาสนา : ความเชื่อ",
                                                      "ศาสนา : ธรรมะ",
                                                      "ศาสนา : ปรัชญา",
                                                      "ศาสนา : ลัทธิ",
                                                      "ศิลปะ",
                                                      "ศิลปะ : การถ่ายภาพ",
                                                      "ศิลปะ : ดนตรี",
                                                      "ศิลปะ : นาฏศิลป์",
                                                      "ศิลปะ : วัฒนธรรม",
                                                      "ศิลปะ : สมุดภาพ",
                                                      "สถาปัตยกรรม",
                                                      "สถาปัตยกรรม : ก่อสร้าง",
                                                      "สถาปัตยกรรม : การออกแบบ",
                                                      "สถาปัตยกรรม : ช่าง",
                                                      "สถาปัตยกรรม : วัสดุ / อุปกรณ์ก่อสร้าง",
                                                      "สิ่งมีชีวิต",
                                                      "สิ่งมีชีวิต : เกษตรกรรม",
                                                      "สิ่งมีชีวิต : พืช",
                                                      "สิ่งมีชีวิต : ไม้ดอกไม้ประดับ",
                                                      "สิ่งมีชีวิต : สัตว์",
                                                      "สิ่งมีชีวิต : สัตว์เลี้ยง",
                                                      "สุขภาพ",
                                                      "สุขภาพ : กระชับรูปร่าง",
                                                      "สุขภาพ : การแพทย์",
                                                      "สุขภาพ : ความงาม",
                                                      "สุขภาพ : โรค / การรักษา",
                                                      "สุขภาพ : ยา",
                                                      "หนังสือเด็ก",
                                                      "หนังสือเด็ก : ส่งเสริมการอ่าน",
                                                      "หนังสือเด็ก : อายุ 1-5 ปี",
                                                      "หนังสือเด็ก : อายุ 6-11 ปี",
                                                      "หนังสือวัยรุ่น",
                                                      "หนังสือวัยรุ่น : อายุ 12-19 ปี",
                                                      "โหราศาสตร์",
                                                      "โหราศาสตร์ : พยากรณ์",
                                                      "โหราศาสตร์ : ไสยศาสตร์",
                                                      "อาหาร",
                                                      "อาหาร : การทำอาหาร / ตำราอาหาร",
                                                      "อาหาร : เครื่องดื่ม",
                                                      "อาหาร : โภชนาการ",
                                                      "อาหาร : สมุนไพร",
                                                      "อุตสาหกรรม",
                                                      "อุตสาหกรรม : กระดาษ",
                                                      "อุตสาหกรรม : ก่อสร้าง / วัสดุ / อุปกรณ์ก่อสร้าง",
                                                      "อุตสาหกรรม : การเกษตร",
                                                      "อุตสาหกรรม : การพิมพ์",
                                                      "อุตสาหกรรม : การส่งออก",
                                                      "อุตสาหกรรม : ของเล่น",
                                                      "อุตสาหกรรม : เครื่องดื่ม",
                                                      "อุตสาหกรรม : เครื่องแต่งกาย",
                                                      "อุตสาหกรรม : เครื่องประดับ",
                                                      "อุตสาหกรรม : เครื่องมือ / เครื่องใช้ไฟฟ้า",
                                                      "อุตสาหกรรม : เครื่องเรือน",
                                                      "อุตสาหกรรม : น้ำตาล",
                                                      "อุตสาหกรรม : น้ำมัน",
                                                      "อุตสาหกรรม : เนื้อสัตว์",
                                                      "อุตสาหกรรม : ในครอบครัว",
                                                      "อุตสาหกรรม : บริการ",
                                                      "อุตสาหกรรม : บุหรี่",
                                                      "อุตสาหกรรม : ปิโตรเคมี / เคมี",
                                                      "อุตสาหกรรม : ปิโตรเลียม",
                                                      "อุตสาหกรรม : ผลิตภัณฑ์นม",
                                                      "อุตสาหกรรม : มันสำปะหลัง",
                                                      "อุตสาหกรรม : ยางพารา",
                                                      "อุตสาหกรรม : ยานยนต์ / รถยนต์",
                                                      "อุตสาหกรรม : ลูกกวาด / ขนมขบเคี้ยว",
                                                      "อุตสาหกรรม : โลหะ / สแตนเลส / เหล็ก",
                                                      "อุตสาหกรรม : เวชภัณฑ์",
                                                      "อุตสาหกรรม : สิ่งทอ",
                                                      "อุตสาหกรรม : สินค้าเครื่องอุปโภคบริโภค",
                                                      "อุตสาหกรรม : เหมืองแร่",
                                                      "อุตสาหกรรม : อาหารกระป๋อง",
                                                      "อุตสาหกรรม : อาหารแช่แข็ง",
                                                      "อุตสาหกรรม : อาหารเสริม / อาหารเพื่อสุขภาพ",
                                                      "อุตสาหกรรม : อาหารอื่นๆ (อาหารเด็ก / อาหารว่าง / อาหารแปรรูป)",
                                                      "อุตสาหกรรม : อิเล็กทรอนิกส์",
                                                      "อื่นๆ",
                                                      "อื่นๆ : ส่วนตัว"});
      this.cbxCategory2.Location = new System.Drawing.Point(112, 154);
      this.cbxCategory2.Name = "cbxCategory2";
      this.cbxCategory2.Size = new System.Drawing.Size(200, 21);
      this.cbxCategory2.TabIndex = 2;
      // 
      // label6
      // 
      this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0xDE)));
      this.label6.ForeColor = System.Drawing.Color.Navy;
      this.label6.Location = new System.Drawing.Point(24, 188);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(80, 16);
      this.label6.TabIndex = 20;
      this.label6.Text = "Author :";
      this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // edtAuthor
      // 
      this.edtAuthor.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.edtAuthor.Location = new System.Drawing.Point(112, 186);
      this.edtAuthor.Name = "edtAuthor";
      this.edtAuthor.Size = new System.Drawing.Size(200, 21);
      this.edtAuthor.TabIndex = 3;
      this.edtAuthor.Text = "";
      // 
      // edtISDN
      // 
      this.edtISDN.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.edtISDN.Location = new System.Drawing.Point(112, 218);
      this.edtISDN.Name = "edtISDN";
      this.edtISDN.Size = new System.Drawing.Size(200, 21);
      this.edtISDN.TabIndex = 4;
      this.edtISDN.Text = "";
      // 
      // label7
      // 
      this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0xDE)));
      this.label7.ForeColor = System.Drawing.Color.Navy;
      this.label7.Location = new System.Drawing.Point(24, 220);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(80, 16);
      this.label7.TabIndex = 10;
      this.label7.Text = "ISDN :";
      this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // edtEISDN
      // 
      this.edtEISDN.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.edtEISDN.Location = new System.Drawing.Point(112, 250);
      this.edtEISDN.Name = "edtEISDN";
      this.edtEISDN.Size = new System.Drawing.Size(200, 21);
      this.edtEISDN.TabIndex = 5;
      this.edtEISDN.Text = "";
      // 
      // label8
      // 
      this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0xDE)));
      this.label8.ForeColor = System.Drawing.Color.Navy;
      this.label8.Location = new System.Drawing.Point(24, 252);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(80, 16);
      this.label8.TabIndex = 11;
      this.label8.Text = "EISDN :";
      this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label9
      // 
      this.label9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0xDE)));
      this.label9.ForeColor = System.Drawing.Color.Navy;
      this.label9.Location = new System.Drawing.Point(0, 286);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(104, 16);
      this.label9.TabIndex = 9;
      this.label9.Text = "Copyright by :";
      this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // edtCopyrightBy
      // 
      this.edtCopyrightBy.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.edtCopyrightBy.Location = new System.Drawing.Point(112, 284);
      this.edtCopyrightBy.Name = "edtCopyrightBy";
      this.edtCopyrightBy.Size = new System.Drawing.Size(200, 21);
      this.edtCopyrightBy.TabIndex = 6;
      this.edtCopyrightBy.Text = "";
      // 
      // label10
      // 
      this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0xDE)));
      this.label10.ForeColor = System.Drawing.Color.Navy;
      this.label10.Location = new System.Drawing.Point(320, 92);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(104, 16);
      this.label10.TabIndex = 7;
      this.label10.Text = "Award :";
      this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // edtAward
      // 
      this.edtAward.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.edtAward.Location = new System.Drawing.Point(432, 90);
      this.edtAward.Name = "edtAward";
      this.edtAward.Size = new System.Drawing.Size(200, 21);
      this.edtAward.TabIndex = 7;
      this.edtAward.Text = "";
      // 
      // label11
      // 
      this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0xDE)));
      this.label11.ForeColor = System.Drawing.Color.Navy;
      this.label11.Location = new System.Drawing.Point(320, 124);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(104, 16);
      this.label11.TabIndex = 8;
      this.label11.Text = "Publisher :";
      this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // edtPublisher
      // 
      this.edtPublisher.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.edtPublisher.Location = new System.Drawing.Point(432, 122);
      this.edtPublisher.Name = "edtPublisher";
      this.edtPublisher.Size = new System.Drawing.Size(200, 21);
      this.edtPublisher.TabIndex = 8;
      this.edtPublisher.Text = "";
      // 
      // label12
      // 
      this.label12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0xDE)));
      this.label12.ForeColor = System.Drawing.Color.Navy;
      this.label12.Location = new System.Drawing.Point(320, 156);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(104, 16);
      this.label12.TabIndex = 16;
      this.label12.Text = "Year :";
      this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // edtCreateYear
      // 
      this.edtCreateYear.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.edtCreateYear.Location = new System.Drawing.Point(432, 154);
      this.edtCreateYear.Name = "edtCreateYear";
      this.edtCreateYear.Size = new System.Drawing.Size(200, 21);
      this.edtCreateYear.TabIndex = 9;
      this.edtCreateYear.Text = "";
      // 
      // label13
      // 
      this.label13.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0xDE)));
      this.label13.ForeColor = System.Drawing.Color.Navy;
      this.label13.Location = new System.Drawing.Point(320, 188);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(104, 16);
      this.label13.TabIndex = 14;
      this.label13.Text = "Translator :";
      this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // edtTranslator
      // 
      this.edtTranslator.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.edtTranslator.Location = new System.Drawing.Point(432, 186);
      this.edtTranslator.Name = "edtTranslator";
      this.edtTranslator.Size = new System.Drawing.Size(200, 21);
      this.edtTranslator.TabIndex = 10;
      this.edtTranslator.Text = "";
      // 
      // label14
      // 
      this.label14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0xDE)));
      this.label14.ForeColor = System.Drawing.Color.Navy;
      this.label14.Location = new System.Drawing.Point(320, 220);
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size(104, 16);
      this.label14.TabIndex = 12;
      this.label14.Text = "eBook Key :";
      this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // edtBrief
      // 
      this.edtBrief.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.edtBrief.Location = new System.Drawing.Point(432, 250);
      this.edtBrief.Multiline = true;
      this.edtBrief.Name = "edtBrief";
      this.edtBrief.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.edtBrief.Size = new System.Drawing.Size(200, 58);
      this.edtBrief.TabIndex = 12;
      this.edtBrief.Text = "";
      // 
      // label15
      // 
      this.label15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0xDE)));
      this.label15.ForeColor = System.Drawing.Color.Navy;
      this.label15.Location = new System.Drawing.Point(320, 252);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(104, 16);
      this.label15.TabIndex = 13;
      this.label15.Text = "Brief :";
      this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label16
      // 
      this.label16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0xDE)));
      this.label16.ForeColor = System.Drawing.Color.Navy;
      this.label16.Location = new System.Drawing.Point(0, 322);
      this.label16.Name = "label16";
      this.label16.Size = new System.Drawing.Size(104, 16);
      this.label16.TabIndex = 15;
      this.label16.Text = "Filename :";
      this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // edtFileName
      // 
      this.edtFileName.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.edtFileName.Location = new System.Drawing.Point(112, 320);
      this.edtFileName.Name = "edtFileName";
      this.edtFileName.Size = new System.Drawing.Size(520, 21);
      this.edtFileName.TabIndex = 14;
      this.edtFileName.Text = "";
      this.edtFileName.TextChanged += new System.EventHandler(this.edtFileName_TextChanged);
      // 
      // btnCancel
      // 
      this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(250)));
      this.btnCancel.DefaultScheme = true;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Hint = "";
      this.btnCancel.Location = new System.Drawing.Point(544, 416);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
      this.btnCancel.Size = new System.Drawing.Size(96, 40);
      this.btnCancel.TabIndex = 18;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.TextColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(0)), ((System.Byte)(0)));
      // 
      // cbxFontName
      // 
      this.cbxFontName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxFontName.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.cbxFontName.Location = new System.Drawing.Point(112, 356);
      this.cbxFontName.Name = "cbxFontName";
      this.cbxFontName.Size = new System.Drawing.Size(208, 21);
      this.cbxFontName.TabIndex = 15;
      // 
      // label17
      // 
      this.label17.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0xDE)));
      this.label17.ForeColor = System.Drawing.Color.Navy;
      this.label17.Location = new System.Drawing.Point(0, 358);
      this.label17.Name = "label17";
      this.label17.Size = new System.Drawing.Size(104, 16);
      this.label17.TabIndex = 39;
      this.label17.Text = "Font Name :";
      this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label18
      // 
      this.label18.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0xDE)));
      this.label18.ForeColor = System.Drawing.Color.Navy;
      this.label18.Location = new System.Drawing.Point(320, 358);
      this.label18.Name = "label18";
      this.label18.Size = new System.Drawing.Size(104, 16);
      this.label18.TabIndex = 38;
      this.label18.Text = "Font Size :";
      this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // cbxFontSize
      // 
      this.cbxFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxFontSize.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.cbxFontSize.Location = new System.Drawing.Point(432, 356);
      this.cbxFontSize.Name = "cbxFontSize";
      this.cbxFontSize.Size = new System.Drawing.Size(96, 21);
      this.cbxFontSize.TabIndex = 16;
      // 
      // btnEditBrief
      // 
      this.btnEditBrief.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(250)));
      this.btnEditBrief.DefaultScheme = true;
      this.btnEditBrief.DialogResult = System.Windows.Forms.DialogResult.None;
      this.btnEditBrief.Hint = " แก้ไขเปลี่ยนแปลงข้อความ Brief";
      this.btnEditBrief.Location = new System.Drawing.Point(392, 284);
      this.btnEditBrief.Name = "btnEditBrief";
      this.btnEditBrief.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
      this.btnEditBrief.Size = new System.Drawing.Size(32, 24);
      this.btnEditBrief.TabIndex = 13;
      this.btnEditBrief.Text = "...";
      this.btnEditBrief.Click += new System.EventHandler(this.btnEditBrief_Click);
      // 
      // panel1
      // 
      this.panel1.Border = true;
      this.panel1.BorderColor = System.Drawing.SystemColors.ActiveCaption;
      this.panel1.BorderWidth = 1;
      this.panel1.Caption = false;
      this.panel1.CaptionBeginColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(225)), ((System.Byte)(155)));
      this.panel1.CaptionEndColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(165)), ((System.Byte)(78)));
      this.panel1.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
      this.panel1.CaptionHeight = 24;
      this.panel1.CaptionText = "Panel";
      this.panel1.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
      this.panel1.CaptionTextColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
      this.panel1.Controls.Add(this.label2);
      this.panel1.Controls.Add(this.label1);
      this.panel1.Controls.Add(this.pictureBox1);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Font = new System.Drawing.Font("Arial", 14F);
      this.panel1.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
      this.panel1.GradientEnd = System.Drawing.SystemColors.InactiveCaption;
      this.panel1.GradientStart = System.Drawing.SystemColors.InactiveCaptionText;
      this.panel1.IconVisible = false;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.PanelIcon = null;
      this.panel1.Size = new System.Drawing.Size(664, 72);
      this.panel1.Style = ExtendedDotNET.Controls.BorderStyle.Style3D;
      this.panel1.TabIndex = 40;
      this.panel1.TextAntialias = true;
      // 
      // label2
      // 
      this.label2.BackColor = System.Drawing.Color.Transparent;
      this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.label2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.label2.Location = new System.Drawing.Point(128, 40);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(312, 23);
      this.label2.TabIndex = 5;
      this.label2.Text = "Edit information of eBook property.";
      this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label1
      // 
      this.label1.BackColor = System.Drawing.Color.Transparent;
      this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.label1.ForeColor = System.Drawing.Color.Navy;
      this.label1.Location = new System.Drawing.Point(104, 16);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(312, 23);
      this.label1.TabIndex = 4;
      this.label1.Text = "Edit eBook property";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // pictureBox1
      // 
      this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
      this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
      this.pictureBox1.Location = new System.Drawing.Point(32, 12);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(48, 48);
      this.pictureBox1.TabIndex = 3;
      this.pictureBox1.TabStop = false;
      // 
      // picLock
      // 
      this.picLock.Image = ((System.Drawing.Image)(resources.GetObject("picLock.Image")));
      this.picLock.Location = new System.Drawing.Point(632, 216);
      this.picLock.Name = "picLock";
      this.picLock.Size = new System.Drawing.Size(24, 24);
      this.picLock.TabIndex = 41;
      this.picLock.TabStop = false;
      // 
      // edtKey
      // 
      this.edtKey.BackColor = System.Drawing.Color.LightGray;
      this.edtKey.Flags = 0;
      this.edtKey.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.edtKey.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.edtKey.Location = new System.Drawing.Point(432, 218);
      this.edtKey.Mask = "####-####-####";
      this.edtKey.Name = "edtKey";
      this.edtKey.Size = new System.Drawing.Size(200, 21);
      this.edtKey.TabIndex = 11;
      // 
      // FormEditEBookProperty
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
      this.BackColor = System.Drawing.Color.Lavender;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(664, 464);
      this.Controls.Add(this.edtKey);
      this.Controls.Add(this.picLock);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.btnEditBrief);
      this.Controls.Add(this.btnOk);
      this.Controls.Add(this.edtTitle);
      this.Controls.Add(this.edtAuthor);
      this.Controls.Add(this.edtISDN);
      this.Controls.Add(this.edtEISDN);
      this.Controls.Add(this.edtCopyrightBy);
      this.Controls.Add(this.edtAward);
      this.Controls.Add(this.edtPublisher);
      this.Controls.Add(this.edtCreateYear);
      this.Controls.Add(this.edtTranslator);
      this.Controls.Add(this.edtBrief);
      this.Controls.Add(this.edtFileName);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.cbxFontName);
      this.Controls.Add(this.label17);
      this.Controls.Add(this.label18);
      this.Controls.Add(this.cbxFontSize);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.cbxCategory1);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.cbxCategory2);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.label7);
      this.Controls.Add(this.label8);
      this.Controls.Add(this.label9);
      this.Controls.Add(this.label10);
      this.Controls.Add(this.label11);
      this.Controls.Add(this.label12);
      this.Controls.Add(this.label13);
      this.Controls.Add(this.label14);
      this.Controls.Add(this.label15);
      this.Controls.Add(this.label16);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0xDE)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.Name = "FormEditEBookProperty";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Edit eBook property";
      this.Load += new System.EventHandler(this.FormEditEBookProperty_Load);
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);

    }

		/// <summary>
		/// Runs once when the dialog first appears and puts the saved values into the controls. The
		/// key field's value can then be overridden by the registration result.
		/// </summary>
		private void FormEditEBookProperty_Load(object sender, System.EventArgs e) {
			this.edtTitle.Text = eBookProp.szTitle;
			this.cbxCategory1.Text = eBookProp.szCategory1;
			this.cbxCategory2.Text = eBookProp.szCategory2;
			this.edtAuthor.Text = eBookProp.szAuthor;
			this.edtISDN.Text = eBookProp.szISDN;
			this.edtEISDN.Text = eBookProp.szEISDN;
			this.edtCopyrightBy.Text = eBookProp.szCopyRight;
			this.edtAward.Text = eBookProp.szAward;
			this.edtPublisher.Text = eBookProp.szPublisher;
			this.edtCreateYear.Text = eBookProp.szCreateYear;
			this.edtTranslator.Text = eBookProp.szTranslator;
    	this.edtKey.Text = eBookProp.szKey;
			this.edtBrief.Text = eBookProp.szBrief;
			this.edtFileName.Text = eBookProp.szFileName;
			// Both font lists are DropDownList, which only take a Text that matches an item. They
			// must be filled before the saved values are applied below.
			InitialComboFontName();
			InitialComboFontSize();
			this.cbxFontName.Text = eBookProp.szFontName;
			// The size items are ints, so the saved string must match their text form, such as
			// "12".
			this.cbxFontSize.Text = eBookProp.szFontSize;
			// Both strings are filled through ref by GetKeyCodeRegCode and then passed on to the
			// hardware check.
			string szPC = "";
			string szRegCode = "";
			// Without a stored registration code the key field is cleared and disabled. Only a
			// passing hardware-serial check turns it cyan.
			if (!ClassLib.GetKeyCodeRegCode(ClassLib.szProductCode, ref szPC, ref szRegCode)) {
				this.edtKey.Text = "";
				this.edtKey.Enabled = false;
			} else {
				string szSerial = ClassLib.GetSerialHardDisk();
				if (!ClassLib.CheckNorvoroRegisterSoftware(szPC, szSerial, szRegCode, ClassLib.szProductCode)) {
					this.edtKey.Text = "";
	    		this.edtKey.BackColor = Color.LightGray;
				} else {
        	this.edtKey.Enabled = true;
		    	this.edtKey.BackColor = Color.LightCyan;
				}
			}
			// Focus starts on OK rather than on the title field.
			this.btnOk.Focus();
		}

    /// <summary>
    /// Returns true when the key is empty or when its checksum matches. On every rejection it shows
    /// an error box and returns false, which keeps the dialog open.
    /// </summary>
    private bool CheckProductCodeKey() {
    	// An empty key is accepted. Load clears the key on installations that fail the
    	// registration checks, so those always save an empty key.
    	if (this.edtKey.Text == "") {
				return true;
      } else if (this.edtKey.Text.Length != 14) {
       	MessageBox.Show("Error!...คุณใส่หมายเลข eBook key ไม่ครบ. โปรดตรวจสอบใหม่อีกครั้ง.", "< Error eBook key >", MessageBoxButtons.OK, MessageBoxIcon.Error);
        this.edtKey.Focus();
        return false;
      } else {
       	string szEBookKey = ClassLib.CalcCheckSum(this.edtKey.Text.Substring(0, 12));
        // The key's last two characters must equal the checksum of its first twelve, dashes
        // included. For "1234-5678-9012", CalcCheckSum gets "1234-5678-90" and its result is
        // compared with "12".
        if (szEBookKey != this.edtKey.Text.Substring(12, 2)) {
       		// Unlike the length error, this path leaves focus where it was.
       		MessageBox.Show("Error!...คุณใส่หมายเลข eBook key ไม่ถูกต้อง. โปรดติดต่อ Contoso Books.", "< Error eBook key >", MessageBoxButtons.OK, MessageBoxIcon.Error);
         	return false;
        } else
        	return true;	
      }
    }

		/// <summary>
		/// Title is the only required field. The categories, the font fields and all other text are
		/// saved as typed, including empty values.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e) {
			if(this.edtTitle.Text == "")
			{
				MessageBox.Show("Warning!...คุณต้องใส่ชื่อ Title สำหรับ eBook.","< Error >", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.edtTitle.SelectAll();
				this.edtTitle.Focus();
				return;
			}
			
      // The key is checked before any field is copied, so a rejected key leaves eBookProp
      // untouched.
      if (!CheckProductCodeKey()) return;

			// Every field is overwritten, so an edit cleared in the dialog also clears the stored
			// value.
			eBookProp.szTitle = this.edtTitle.Text;
			eBookProp.szCategory1 = this.cbxCategory1.Text;
			eBookProp.szCategory2 = this.cbxCategory2.Text;
			eBookProp.szAuthor = this.edtAuthor.Text;
			eBookProp.szISDN = this.edtISDN.Text;
			eBookProp.szEISDN = this.edtEISDN.Text;
			eBookProp.szCopyRight = this.edtCopyrightBy.Text;
			eBookProp.szAward = this.edtAward.Text;
			eBookProp.szPublisher = this.edtPublisher.Text;
			eBookProp.szCreateYear  = this.edtCreateYear.Text;
			eBookProp.szTranslator = this.edtTranslator.Text;
			eBookProp.szKey = this.edtKey.Text;
			eBookProp.szBrief = this.edtBrief.Text;
			eBookProp.szFileName = this.edtFileName.Text;
    	eBookProp.szFontName = this.cbxFontName.Text;
			// A font value that matched no list item is saved as whatever Text the combo box
			// reports.
			eBookProp.szFontSize = this.cbxFontSize.Text;
			// btnOk has DialogResult None, so OK is reported only here, after validation.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void edtFileName_TextChanged(object sender, System.EventArgs e) {
			// Setting Text raises TextChanged again, but that second pass has no spaces left to
			// remove, so it ends there.
			this.edtFileName.Text = this.edtFileName.Text.Replace(" ", "");
		}

		/// <summary>
		/// Items are cleared first so that no name is listed twice. Each installed family is added
		/// by its name.
		/// </summary>
		private void InitialComboFontName() {
			cbxFontName.Items.Clear();
			foreach (FontFamily family in FontFamily.Families)
				cbxFontName.Items.Add(family.Name);
		}

		/// <summary>
		/// Items are added as ints, not strings, and the saved size is matched against their text
		/// form.
		/// </summary>
		private void InitialComboFontSize() {
			cbxFontSize.Items.Clear();
			foreach (int n in arySize)
				cbxFontSize.Items.Add(n);
		}

		/// <summary>
		/// The editor starts from the current text in the box, not from eBookProp.szBrief, so
		/// unsaved changes carry over into it.
		/// </summary>
		private void btnEditBrief_Click(object sender, System.EventArgs e) {
			FormEditBrief frmBrief = new FormEditBrief(this.edtBrief.Text);
			// The brief changes only when the editor returns OK.
			if (frmBrief.ShowDialog(this) == DialogResult.OK) {
				this.edtBrief.Text = frmBrief.szBrief;
			}
			// The sub-dialog is disposed after either result.
			frmBrief.Dispose();
		}
	}
}

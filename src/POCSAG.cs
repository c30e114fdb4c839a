/*
 * Builds a POCSAG paging transmission in memory from the page held in TransmitPage. BuildBeep
 * first fills eight batches of BitStream with sync and idle codewords. It then writes the address
 * codeword into the frame chosen by the low three bits of the capcode, followed by numeric or
 * alphanumeric message codewords; every codeword is completed by ComputeBCH. TXPage then packs
 * BitStream into TxBytes behind a preamble of alternating bits. BitStream and BatchesToSend are
 * shared between these methods, so BuildBeep must run before TXPage, and TxStatus must be nonzero
 * for TXPage to produce bytes.
 */
using System;
using System.Collections; 
using System.Collections.Generic; 
using System.Drawing; 
using System.IO.Ports; 
using System.Linq; 
using System.Media; 
using System.Windows; 
using System.Windows.Forms; 
using RadioManager.My; 
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RadioManager
{
	public class POCSAG
	{
		// Types

		public struct Pocsag
		{
			/// <summary>
			/// Read with Conversion.Val, so leading digits are taken as the capcode number; its low
			/// three bits pick the frame.
			/// </summary>
			public string Code;
			public string Message;
			public int AlertMode;
			/// <summary>
			/// BuildBeep switches on this value, and InsertAddress writes its two low bits as the
			/// address function bits.
			/// </summary>
			public int Type;
		}

		/// <summary>
		/// Not read or written by any method in this class.
		/// </summary>
		public struct Record
		{
			public int ID;
			public string Name;
			public string HisCode;
			public int Type;
			public int Number_of_pages;
			public string LastPage;
		}

		// Variables

		public Pocsag TransmitPage;
		public int Response;
		public bool ComOK;
		public bool FileOK;
		public bool DiagON;
		public bool PageProOK;
		public string BaudRate;
		public string ComBuff;
		public bool TermMode;
		public bool InsertLF;
		public bool TerminalEnable;
		public int PPBaud;
		public bool PPInvert;
		public bool Configurable;
		public int pagecount;
		public string Userfile;
		public string PPDirectory;
		public string Capcode;
		public string Statusbuffer;
		public string Last_code;
		public string OriginalCode;
		public int PagerType;
		public string MessageToSend;
		/// <summary>
		/// BuildBeep resets this to 1; InsertAlpha and InsertNumeric raise it when a message runs
		/// past frame 7, and TXPage packs this many batches.
		/// </summary>
		public int BatchesToSend;
		public string ComPort;
		public bool PageSuccess;
		public string LastMessage;
		/// <summary>
		/// One int, 0 or 1, per transmitted bit, indexed from 1 (index 0 is never written). Batch b
		/// starts at (b-1)*BatchSize+1.
		/// </summary>
		public int[] BitStream;
		public int NumberOfBits;
		public const int ComBufferSize = 1000;
		/// <summary>
		/// Filled from index 1 by TXPage: preamble bytes, then packed bits, then one closing byte.
		/// </summary>
		public byte[] TxBytes;
		public int BytePoint;
		/// <summary>
		/// Index of the last filled TxBytes entry; TXPage sets it to zero when TxStatus is zero.
		/// </summary>
		public int MaxBytesToSend;
		public Record[] Beeper;
		public Record TempUser;
		public Record LastDeletedRecord;
		public int TotalRecords;
		public int Selected;
		public int Record_point;
		public int Top_of_list;
		public string Beepfile;
		public string INIfile;
		public bool AddMode;
		/// <summary>
		/// TXPage clears MaxBytesToSend when this is zero; otherwise it sets it to 2 and builds the
		/// bytes.
		/// </summary>
		public int TxStatus;
		public int TOT;
		public bool FirstReset;
		public const int MaxINILines = 99;
		public string[] INILine;
		public int NumberOfINILines;
		public bool INIChange;
		public string SoftwareName;
		/// <summary>
		/// 32 sync bits plus 8 frames of two 32-bit codewords: 32 + 8*2*32 = 544.
		/// </summary>
		public const int BatchSize = 544;
		/// <summary>
		/// Sent as 576/8 = 72 bytes of alternating bits by TXPage.
		/// </summary>
		public const int PreambleLength = 576;
		public const long MaxCapValue = 1999999;
		public const int MaxCapLength = 7;
		public const int MaxMessageLength = 200;
		public const int MaxRecords = 999;
		public const int MaxNameLength = 50;
		public const int MaxTermBuff = 5000;
		public const double PageProWait = 4; // Wait 4 seconds for PageProformatting.
		public const double QuickResponse = 0.5; // Wait 1/2 second for replies from PageProformatting.
		public const int StatBufMax = 2000;
		/// <summary>
		/// These also serve as the address function bits: numeric leaves both clear, tone sets bit
		/// 20 only, and alpha sets bits 19 and 20.
		/// </summary>
		public const int TypeNumeric = 0x0;
		public const int TypeAlpha = 0x3;
		public const int TypeTone = 0x1;
		public const int PPHeight = 6400; // PageProformatting Formatted file height in dYmm.
		public const int PPWidth = 5600;
		public const int StatHeight = 285; // Status text height in dYmm.
		public const int Boarder = 200;

		// Constructor

		public POCSAG()
		{
			// Sized one past the highest index because indexing starts at 1; 8000 bits hold 14
			// full batches (14*544 = 7616).
			BitStream = new int[8001];
			TxBytes = new byte[1001];
			Beeper = new Record[1001];
			INILine = new string[100];
		}

		// Subroutines

		public void ComputeBCH(int BitPos)
		{
			// Overwrites BitStream[BitPos+21..BitPos+31] with check bits for the 21 bits at
			// BitPos..BitPos+20. It divides by the BCH generator to get a 10-bit remainder, then
			// appends an even parity bit over all 31 bits. Stack is not used.
			int[] Stack = new int[33];
			int[] Codeword = new int[33];
			string TestCode = "";
			int i = 0;

			do
			{
				Stack[i] = 0;
				i = checked(i + 1);
			}
			while (i <= 32);

			int j = 0;

			do
			{
				// Codeword[21..32] stay zero from allocation, so the division runs on the data
				// multiplied by x^10.
				Codeword[j] = BitStream[checked(BitPos + j)];
				TestCode = checked(TestCode + Conversion.Str(Codeword[j]));
				j = checked(j + 1);
			}
			while (j <= 20);

			TestCode = checked(TestCode + ":");
			int z = 0;
			int x = 0;

			do
			{
				// When the leading bit is 1, XOR with the divisor whose bits at positions 0..10
				// are 11101101001.
				if (Codeword[0] == 1)
				{
					Codeword[0] = (int)((uint)Codeword[0] ^ 1u);
					Codeword[1] = (int)((uint)Codeword[1] ^ 1u);
					Codeword[2] = (int)((uint)Codeword[2] ^ 1u);
					Codeword[4] = (int)((uint)Codeword[4] ^ 1u);
					Codeword[5] = (int)((uint)Codeword[5] ^ 1u);
					Codeword[7] = (int)((uint)Codeword[7] ^ 1u);
					Codeword[10] = (int)((uint)Codeword[10] ^ 1u);
				}

				i = 0;

				// Shift left one place; Codeword[32] is never written, so a zero enters at the
				// bottom.
				do
				{
					Codeword[i] = Codeword[checked(i + 1)];
					i = checked(i + 1);
				}
				while (i <= 31);

				x = checked(x + 1);
			}
			while (x <= 20);

			i = 0;

			// After 21 shifts, Codeword[0..9] hold the remainder.
			do
			{
				BitStream[checked(BitPos + 21 + i)] = Codeword[i];
				i = checked(i + 1);
			}
			while (i <= 9);

			int ParitySum = 0;
			j = 0;

			// Sums bits 0..30, so the bit at BitPos+31 makes the count of ones even.
			do
			{
				ParitySum = checked(ParitySum + BitStream[BitPos + j]);
				j = checked(j + 1);
			}
			while (j <= 30);

			ParitySum = (int)((uint)ParitySum & 1u);
			BitStream[checked(BitPos + 31)] = ParitySum;
		}

		/// <summary>
		/// Returns the seven low bits of Dec, least significant first; higher bits are dropped.
		/// Example: 'B' = 66 gives "0100001".
		/// </summary>
		public string ConvertToBinary(int Dec)
		{
			string ConvertToBinaryRet = default(string);
			string Temp = "";
			int i = 0;

			do
			{
				int Test = checked((int)Math.Round(Math.Pow(2d, (double)i)));

				if ((Test & Dec) == Test)
				{
					Temp = checked(Temp + "1");
				}
				else
				{
					Temp = checked(Temp + "0");
				}

				i = checked(i + 1);
			}
			while (i <= 6);

			ConvertToBinaryRet = Temp;
			return ConvertToBinaryRet;
		}

		public void BuildBeep()
		{
			// Clears the bits for eight batches by writing 16 idle codewords per batch at offsets
			// 33, 65, … and a sync word at each batch start. Later writes then only overwrite the
			// codewords a page uses.
			int j = 0;
			NumberOfBits = 0;
			BatchesToSend = 1;

			int i = 1;

			do
			{
				j = 0;

				do
				{
					InsertIdle(checked(33 + (j * 64) + BatchSize * (i - 1)));
					InsertIdle(checked(65 + (j * 64) + BatchSize * (i - 1)));
					j = checked(j + 1);
				}
				while (j <= 7);

				InsertSync(checked((((i - 1)) * BatchSize) + 1));
				i = checked(i + 1);
			}
			while (i <= 8);

			int Type = TransmitPage.Type;
			long CapCode = checked((long)Math.Round(Conversion.Val(TransmitPage.Code)));
			// Example: capcode 1234567 gives FNum 7, so the address goes in the last frame of
			// batch 1.
			int FNum = checked((int)(CapCode & 7L));

			// The address is specified in the first 18 BITS of 8 x 64 BIT frame. Bit 19 and 20 set
			// the message type. Function bits specify the end of the address and
			// denote the use of 0,1,2,or 3.

			// 0 = Numeric Only
			// 1 = Tone only
			// 2 = Not used
			// 3 = Alpha and Numeric

			InsertAddress(FNum, TransmitPage.Code, Type);

			switch (TransmitPage.Type)
			{
				case TypeNumeric:
					// Passed by ref, so TransmitPage.Message itself is filtered to the allowed
					// characters.
					ConvertToNumeric(ref TransmitPage.Message);

					if (Strings.Len(TransmitPage.Message) > 0)
					{
						InsertNumeric(1, FNum, TransmitPage.Message);
					}

					break;

				case TypeTone:
					break;

				// Type 2 and unknown types only sound a beep, so the page carries the address
				// codeword alone.
				case 0x2:
					Interaction.Beep();
					break;

				case TypeAlpha:
					if (Strings.Len(TransmitPage.Message) > 0)
					{
						InsertAlpha(1, FNum, TransmitPage.Message);
					}

					break;

				default:
					Interaction.Beep();
					break;
			}
		}

		public void ConvertToBits(string TextIn, ref string BitsOut)
		{
			// Truncates to 200 characters, then concatenates seven LSB-first bits per character.
			// Example: "HI" gives 14 bits.
			BitsOut = "";

			if (Strings.Len(TextIn) > 200)
			{
				TextIn = Strings.Left(TextIn, 200);
			}

			int t1 = 1;
			int t2 = Strings.Len(TextIn);
			int n = t1;

			for (; n <= t2; n = checked(n + 1))
			{
				string TC = Strings.Mid(TextIn, n, 1);
				BitsOut = checked(BitsOut + ConvertToBinary(Strings.Asc(TC)));
			}
		}

		public void InsertAlpha(int Batch, int FNum, string Message)
		{
			// Writes the message bits 20 per codeword, starting in the codeword right after the
			// address. The loop walks first and second codewords across frames, and starts a new
			// batch after frame 7.
			int BatchAlpha = Batch;
			bool EndMessage = false;
			Message = Strings.Trim(Message);
			int fp = FNum;
			int t1 = 1;
			int t2 = checked((int)Math.Round(Conversion.Int((Strings.Len(Message) * 7) / 20.0 + 1.0)));
			int t3 = checked((int)Math.Round(Conversion.Int(t2 / 2.0 + 1.0)));
			int BI_Length = checked(Strings.Len(Message) * 7);
			int twoframe = 1;
			string bits = default(string);
			ConvertToBits(Message, ref bits);

			do
			{
				// With twoframe 1, this is the second codeword of the address frame. Example: FNum
				// 7 in batch 1 gives 32+32+448+1 = 513, the next codeword after the address at
				// 481.
				int bitpos = checked(32 + ((BatchAlpha - 1) * BatchSize) + 32 * twoframe + 64 * fp + 1);
				// A leading 1 marks a message codeword; address codewords carry 0 here.
				BitStream[bitpos] = 1;
				long BCHCheck = 0;
				int i = 1;

				do
				{
					// The appended "0" makes the last codeword pad with zeros once the bits run
					// out.
					if (Operators.CompareString(Strings.Left(checked(bits + "0"), 1), "0", false) == 0)
					{
						BitStream[checked(bitpos + i)] = 0;
					}
					else
					{
						BitStream[checked(bitpos + i)] = 1;
					}

					if (Strings.Len(bits) > 0)
					{
						bits = Strings.Right(bits, checked(Strings.Len(bits) - 1));
					}

					i = checked(i + 1);
				}
				while (i <= 20);

				// Add the BCH computation.

				ComputeBCH(bitpos);

				// Check for a pair of frames being added. Skip over if true.

				twoframe = checked(twoframe + 1);

				// After a second codeword, move to the first codeword of the next frame.
				if (twoframe == 2)
				{
					twoframe = 0;
					fp = checked(fp + 1);
				}

				// Check to see if the end of the message has been reached.   If true then set exit do.

				if (Strings.Len(bits) == 0)
				{
					EndMessage = true;
				}

				// Check to see if the end of a batch has been reached.   If true then start new batch
				// and reset counters.

				if (fp > 7 & !EndMessage)
				{
					// The new batch gets its sync word; its remaining codewords keep whatever was
					// already in BitStream.
					BatchAlpha = checked(BatchAlpha + 1);

					if (BatchesToSend < BatchAlpha)
					{
						BatchesToSend = BatchAlpha;
					}

					InsertSync(checked((BatchAlpha - 1) * BatchSize + 1));
					fp = 0;
					twoframe = 0;
				}
			}
			while (!EndMessage);
		}

		public void InsertNumeric(int Batch, int FNum, string Message)
		{
			// Packs five characters per codeword as 4-bit values from Numeric, first character in
			// the high nibble. It uses the same codeword walk and batch rollover as InsertAlpha.
			int BatchNeeded = Batch;
			bool EndMessage = false;
			Message = Strings.Trim(Message);
			int fp = FNum;
			int t1 = 1;
			int t2 = checked((int)Math.Round(Conversion.Int((Strings.Len(Message) + 4) / 5.0)));
			int t3 = checked((int)Math.Round(Conversion.Int(t2 / 2.0) + 1.0));
			int twoframe = 1;

			do
			{
				int bitpos = checked(32 + ((BatchNeeded - 1) * BatchSize) + 32 * twoframe + 64 * fp + 1);
				BitStream[bitpos] = 1;
				long BCHCheck = 0;
				int i = 1;
				string TC = "";
				int n;

				do
				{
					// Positions past the end are padded with 3 and end the message. A length that
					// is an exact multiple of 5 therefore adds one codeword made only of padding.
					if (Strings.Len(Message) >= t1)
					{
						TC = Strings.Mid(Message, t1, 1);
						n = Numeric(TC);
					}
					else
					{
						n = 3;
						EndMessage = true;
					}

					t1 = checked(t1 + 1);
					// Example: "123" gives 8,4,12,3,3, that is 0x84C33.
					BCHCheck = checked((BCHCheck * 16) + n);
					i = checked(i + 1);
				}
				while (i <= 5);

				long BitNum = 0;
				i = 0;

				// Bit 19 of the value goes to bitpos+1 and bit 0 to bitpos+20, most significant
				// first.
				do
				{
					long n1 = checked((long)Math.Round(Math.Pow(2d, (double)i)));

					if ((n1 & BCHCheck) > 0)
					{
						BitStream[checked(bitpos + (20 - i))] = 1;
					}
					else
					{
						BitStream[checked(bitpos + (20 - i))] = 0;
					}

					i = checked(i + 1);
				}
				while (i <= 19);

				// Add the BCH computation.

				ComputeBCH(bitpos);

				// Check for a pair of frames being added. Skip over if true.

				twoframe = checked(twoframe + 1);

				if (twoframe == 2)
				{
					twoframe = 0;
					fp = checked(fp + 1);
				}

				// Check to see if the end of a batch has been reached.   If true then start new batch.

				if (fp > 7 & !EndMessage)
				{
					BatchNeeded = checked(BatchNeeded + 1);

					if (BatchesToSend < BatchNeeded)
					{
						BatchesToSend = BatchNeeded;
					}

					InsertSync(checked((BatchNeeded - 1) * BatchSize + 1));
					fp = 0;
					twoframe = 0;
				}
			}
			while (!EndMessage);
		}

		public void ConvertToNumeric(ref string st)
		{
			// Keeps only the characters Numeric can encode (except '?') and trims the result; an
			// all-invalid input becomes empty.
			string temp = "";
			int t1 = 1;
			int t2 = Strings.Len(st);
			int n = t1;

			for (; n <= t2; n = checked(n + 1))
			{
				string TC = Strings.Mid(st, n, 1);

				if (Strings.InStr("0123456789 U-[]", TC, Microsoft.VisualBasic.CompareMethod.Binary) != 0)
				{
					temp = checked(temp + TC);
				}
			}

			st = Strings.Trim(temp);
		}

		public int Numeric(string TC)
		{
			// The result is the zero-based position in the table; '1' sits at 8 (1000) and '8' at
			// 1, so each digit's value is bit-reversed. A character not in the table, or an empty
			// string, gives 3, the space's position.
			int ret = Strings.InStr(1, "084 2?6]195-3U7[", Strings.Left(TC, 1), Microsoft.VisualBasic.CompareMethod.Binary);

			if (ret > 0)
			{
				ret = checked(ret - 1);
			}
			else
			{
				ret = 3;
			}

			return ret;
		}

		// Functions

		public void TXPage()
		{
			// Example for one batch: 72 preamble bytes, then 69 packed bytes, because the loop
			// stops only once BitLen drops below zero (544 bits, then 8 more), then one closing
			// byte, so MaxBytesToSend is 142.
			if (TxStatus == 0)
			{
				MaxBytesToSend = 0;
			}
			else
			{
				TxStatus = 2;
				int PreambleLen = 0;
				int BitLen = checked(BatchesToSend * BatchSize);
				PreambleLen = checked((int)Math.Round(Conversion.Int(PreambleLength / 8.0)));

				int j = 1;
				int t1 = PreambleLen;
				int n = j;

				for (; n <= t1; n = checked(n + 1))
				{
					// 170 is the byte 10101010.
					TxBytes[n] = 170;
				}

				int xByte = PreambleLen;
				bool BitsDone = false;
				int k = 1;

				while (!BitsDone)
				{
					byte TxChar = 0;
					n = 0;

					do
					{
						// The bit at k+n gets weight 2^(7-n), so BitStream is packed most
						// significant bit first.
						if (BitStream[checked(k + n)] == 1)
						{
							TxChar = checked((byte)Math.Round(TxChar + Math.Pow(2d, (double)(7 - n))));
						}

						BitLen = checked(BitLen - 1);
						n = checked(n + 1);
					}
					while (n <= 7);

					xByte = checked(xByte + 1);
					TxBytes[xByte] = TxChar;
					k = checked(k + 8);

					if (BitLen < 0)
					{
						BitsDone = true;
					}
				}

				xByte = checked(xByte + 1);
				TxBytes[xByte] = 170;
				BytePoint = 1;
				MaxBytesToSend = xByte;
			}
		}

		public void InsertAddress(int FrameNumber, string Address, int Source)
		{
			// Writes capcode bits 3..20 into Point+18..Point+1, most significant first. The low
			// three bits are not sent because the frame position carries them. Point addresses
			// batch 1 only. Example: FrameNumber 7 gives Point 481.
			long CapCode = checked((long)Math.Round(Conversion.Val(Address)));
			int Point = checked(32 + 64 * FrameNumber + 1);
			BitStream[Point] = 0;
			int n = 0;

			do
			{
				long n1 = checked((long)Math.Round(Math.Pow(2d, (double)(n + 3))));

				if ((n1 & CapCode) > 0)
				{
					BitStream[checked(Point + (18 - n))] = 1;
				}
				else
				{
					BitStream[checked(Point + (18 - n))] = 0;
				}

				n = checked(n + 1);
			}
			while (n <= 17);

			// Only sets bits; it relies on BuildBeep's idle prefill having left Point+19 and
			// Point+20 in a known state.
			if ((Source & 1) > 0)
			{
				BitStream[checked(Point + 20)] = 1;
			}

			if ((Source & 2) > 0)
			{
				BitStream[checked(Point + 19)] = 1;
			}

			ComputeBCH(Point);
		}

		public void InsertIdle(int Spoint)
		{
			// Writes the fixed 32-bit idle codeword at Spoint..Spoint+31, first bit first.
			BitStream[Spoint] = 0;
			BitStream[checked(Spoint + 1)] = 1;
			BitStream[checked(Spoint + 2)] = 1;
			BitStream[checked(Spoint + 3)] = 1;
			BitStream[checked(Spoint + 4)] = 1;
			BitStream[checked(Spoint + 5)] = 0;
			BitStream[checked(Spoint + 6)] = 1;
			BitStream[checked(Spoint + 7)] = 0;
			BitStream[checked(Spoint + 8)] = 1;
			BitStream[checked(Spoint + 9)] = 0;
			BitStream[checked(Spoint + 10)] = 0;
			BitStream[checked(Spoint + 11)] = 0;
			BitStream[checked(Spoint + 12)] = 1;
			BitStream[checked(Spoint + 13)] = 0;
			BitStream[checked(Spoint + 14)] = 0;
			BitStream[checked(Spoint + 15)] = 1;
			BitStream[checked(Spoint + 16)] = 1;
			BitStream[checked(Spoint + 17)] = 1;
			BitStream[checked(Spoint + 18)] = 0;
			BitStream[checked(Spoint + 19)] = 0;
			BitStream[checked(Spoint + 20)] = 0;
			BitStream[checked(Spoint + 21)] = 0;
			BitStream[checked(Spoint + 22)] = 0;
			BitStream[checked(Spoint + 23)] = 1;
			BitStream[checked(Spoint + 24)] = 1;
			BitStream[checked(Spoint + 25)] = 0;
			BitStream[checked(Spoint + 26)] = 0;
			BitStream[checked(Spoint + 27)] = 1;
			BitStream[checked(Spoint + 28)] = 0;
			BitStream[checked(Spoint + 29)] = 1;
			BitStream[checked(Spoint + 30)] = 1;
			BitStream[checked(Spoint + 31)] = 1;
		}

		public void InsertSync(int Spoint)
		{
			// Writes the fixed 32-bit sync word at Spoint..Spoint+31; callers pass a batch start.
			BitStream[Spoint] = 0;
			BitStream[checked(Spoint + 1)] = 1;
			BitStream[checked(Spoint + 2)] = 1;
			BitStream[checked(Spoint + 3)] = 1;
			BitStream[checked(Spoint + 4)] = 1;
			BitStream[checked(Spoint + 5)] = 1;
			BitStream[checked(Spoint + 6)] = 0;
			BitStream[checked(Spoint + 7)] = 0;
			BitStream[checked(Spoint + 8)] = 1;
			BitStream[checked(Spoint + 9)] = 1;
			BitStream[checked(Spoint + 10)] = 0;
			BitStream[checked(Spoint + 11)] = 1;
			BitStream[checked(Spoint + 12)] = 0;
			BitStream[checked(Spoint + 13)] = 0;
			BitStream[checked(Spoint + 14)] = 1;
			BitStream[checked(Spoint + 15)] = 0;
			BitStream[checked(Spoint + 16)] = 0;
			BitStream[checked(Spoint + 17)] = 0;
			BitStream[checked(Spoint + 18)] = 0;
			BitStream[checked(Spoint + 19)] = 1;
			BitStream[checked(Spoint + 20)] = 0;
			BitStream[checked(Spoint + 21)] = 1;
			BitStream[checked(Spoint + 22)] = 0;
			BitStream[checked(Spoint + 23)] = 1;
			BitStream[checked(Spoint + 24)] = 1;
			BitStream[checked(Spoint + 25)] = 1;
			BitStream[checked(Spoint + 26)] = 0;
			BitStream[checked(Spoint + 27)] = 1;
			BitStream[checked(Spoint + 28)] = 1;
			BitStream[checked(Spoint + 29)] = 0;
			BitStream[checked(Spoint + 30)] = 0;
			BitStream[checked(Spoint + 31)] = 0;
		}
	}
}

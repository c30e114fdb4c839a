/*
 * Runs XMODEM transfers, with checksum or CRC and 128- or 1024-byte blocks, over a link the caller
 * supplies. Incoming bytes are pushed through NewCharIn into the shared BytesIn list, which the
 * read helpers drain under a lock. Outgoing bytes go out through ChWriteFunction, and whole blocks
 * through ByteArrayWriteFunction or ByteWriteFunction. SendBytes starts a background thread that
 * runs the handshake and then startTrans. XModemReceive runs on the caller's thread. Progress is
 * reported through StatusText, PersentDone and the Total counters, and CancelTransfer stops either
 * side at its next check.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace RadioManager
{
	public class Xmodem
	{
	public delegate bool ByteArrayWrite(ref byte[] b, ref int sz);

	public delegate bool ByteWrite(ref byte b);

	public delegate bool CharWrite(ref char c);

	public delegate void PacketSentEventHandler(int TXStringSize);

	public delegate bool StatusUpdate();

	public delegate bool StringWrite(ref string s);

	private const int MAX_BYTE_BUFF = 200000;

	private const int XMODEM_RESPONSE_TIMEOUT = 2;

	internal List<byte> BytesIn;

	internal bool TransferInProgress;

	internal int TotalBytesIn;

	internal int TotalBytesOut;

	internal int TotalConnectionAttempts;

	internal int TotalBlocksSent;

	internal int TotalBlockErrors;

	internal int TotalNAKcount;

	internal string StatusText;

	internal string ProtocolText;

	internal int PersentDone;

	/// <summary>
	/// When set, sending uses 1024-byte STX blocks, but a final remainder of 128 bytes or less
	/// still goes out as a 128-byte SOH block.
	/// </summary>
	internal bool OneK;

	internal int TotalResponsesIn;

	internal int StateCounter;

	internal bool CancelTransfer;

	internal StringWrite StrWriteFunction;

	internal CharWrite ChWriteFunction;

	internal ByteWrite ByteWriteFunction;

	internal ByteArrayWrite ByteArrayWriteFunction;

	internal StatusUpdate MyStatusUpdater;

	private System.Windows.Forms.Timer _TransferTimer;

	private EventHandler PacketReceivedEvent;

	private PacketSentEventHandler PacketSentEvent;

	private byte SOH;

	private byte STX;

	private byte EOT;

	private byte ACK;

	private byte NAK;

	private byte CAN;

	private byte CTRLZ;

	private byte C_pad;

	private ushort MAXRETRANS;

	private byte[] xbuff;

	private int bufsz;

	/// <summary>
	/// -1 until the handshake; then 1 for CRC or 0 for checksum. It also serves as the extra frame
	/// length in writeBuffer, since a CRC takes one byte more than a checksum.
	/// </summary>
	private int UseCRC;

	private byte packetno;

	private int i;

	private int c;

	/// <summary>
	/// Grows by a whole block size per acknowledged block, padding included, so it can end above
	/// ByteCountToSend. For example, 200 bytes in 128-byte blocks ends at 256.
	/// </summary>
	private int BytesTransferred;

	private int retry;

	private Thread SendThread;

	private byte[] BytestoSend;

	internal int ByteCountToSend;

	internal virtual System.Windows.Forms.Timer TransferTimer
	{
		get
		{
			return _TransferTimer;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			_TransferTimer = value;
		}
	}

	public event EventHandler PacketReceived
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			PacketReceivedEvent = (EventHandler)Delegate.Combine(PacketReceivedEvent, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			PacketReceivedEvent = (EventHandler)Delegate.Remove(PacketReceivedEvent, value);
		}
	}

	public event PacketSentEventHandler PacketSent
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			PacketSentEvent = (PacketSentEventHandler)Delegate.Combine(PacketSentEvent, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			PacketSentEvent = (PacketSentEventHandler)Delegate.Remove(PacketSentEvent, value);
		}
	}

	public void StopThread()
	{
	try {
	if (SendThread != null && SendThread.IsAlive)
	SendThread.Abort();
	} catch (Exception ex) {
	ProjectData.SetProjectError(ex);
	Exception ex2 = ex;
	ProjectData.ClearProjectError();
	}
	}

	public Xmodem()
	{
	// Subscribing here keeps PersentDone up to date whenever startTrans raises PacketSent.
	PacketSentEvent += xmodem_PacketSent;
	TransferInProgress = false;
	TotalBytesIn = 0;
	TotalBytesOut = 0;
	TotalConnectionAttempts = 0;
	TotalBlocksSent = 0;
	TotalBlockErrors = 0;
	TotalNAKcount = 0;
	StatusText = "Initializing";
	ProtocolText = "XModem";
	PersentDone = 0;
	OneK = false;
	TotalResponsesIn = 0;
	StateCounter = 0;
	CancelTransfer = false;
	SOH = 1;
	STX = 2;
	EOT = 4;
	ACK = 6;
	NAK = 21;
	CAN = 24;
	CTRLZ = 26;
	C_pad = 67;
	MAXRETRANS = 25;
	// Room for the largest frame: 1 start byte, 2 block-number bytes, 1024 data bytes and 2 CRC
	// bytes, which is 1029 bytes at indexes 0 to 1028.
	xbuff = new byte[1030];
	UseCRC = -1;
	packetno = 1;
	BytesTransferred = 0;
	try {
	BytesIn = new List<byte>();
	StateCounter = 0;
	TransferTimer = new System.Windows.Forms.Timer();
	TransferTimer.Enabled = false;
	TransferTimer.Interval = 10;
	// This thread is created but not started, so the first SendBytes call finds it not alive and
	// replaces it.
	SendThread = new Thread(cr);
	SendThread.IsBackground = true;
	TransferInProgress = false;
	} catch (Exception ex) {
	ProjectData.SetProjectError(ex);
	Exception ex2 = ex;
	ProjectData.ClearProjectError();
	}
	}

	/// <summary>
	/// Resets the counters and keeps a reference to BytesSend, then starts the transmit thread. The
	/// write delegates used are the fields, which must be set before calling. Incoming bytes must
	/// reach NewCharIn while the transfer runs.
	/// </summary>
	internal void SendBytes(ref byte[] BytesSend, int Len, CharWrite ChWriteFunction, StringWrite StrWriteFunction)
	{
	try {
	CancelTransfer = false;
	StateCounter = 0;
	TotalConnectionAttempts = 0;
	TotalBlocksSent = 0;
	TotalBlockErrors = 0;
	TotalNAKcount = 0;
	TotalBytesOut = 0;
	BytestoSend = BytesSend;
	ByteCountToSend = Len;
	PersentDone = 0;
	TransferInProgress = true;
	if (OneK)
	ProtocolText = "XModem 1K";
	else
	ProtocolText = "XModem";
	// If a transfer thread is still alive, no second one starts. The counters and data reference
	// set above then apply to the running transfer.
	if (!SendThread.IsAlive) {
	SendThread = new Thread(cs);
	SendThread.IsBackground = true;
	SendThread.Start();
	}
	} catch (Exception ex) {
	ProjectData.SetProjectError(ex);
	Exception ex2 = ex;
	ProjectData.ClearProjectError();
	}
	}

	public void IncrementStateCounter()
	{
	try {
	StateCounter = checked(StateCounter + 1);
	} catch (Exception ex) {
	ProjectData.SetProjectError(ex);
	Exception ex2 = ex;
	ProjectData.ClearProjectError();
	}
	}

	/// <summary>
	/// Takes bytes from the link side. Once 200000 bytes are waiting, further bytes are dropped and
	/// not counted in TotalBytesIn.
	/// </summary>
	internal void NewCharIn(ref byte ch)
	{
	try {
	lock (BytesIn)
	if (BytesIn.Count < MAX_BYTE_BUFF) {
	BytesIn.Add(ch);
	TotalBytesIn = checked(TotalBytesIn + 1);
	}
	} catch (Exception ex) {
	ProjectData.SetProjectError(ex);
	Exception ex2 = ex;
	ProjectData.ClearProjectError();
	}
	}

	/// <summary>
	/// Non-blocking: takes the oldest buffered byte as a char. It returns false with c set to '\0'
	/// when the buffer is empty.
	/// </summary>
	internal bool GetCharIn(ref char c)
	{
	try {
	lock (BytesIn)
	if (BytesIn.Count > 0) {
	c = Strings.Chr(BytesIn[0]);
	BytesIn.RemoveAt(0);
	return true;
	}
	c = '\0';
	return false;
	} catch (Exception ex) {
	ProjectData.SetProjectError(ex);
	Exception ex2 = ex;
	ProjectData.ClearProjectError();
	}
	c = '\0';
	return false;
	}

	/// <summary>
	/// Waits up to 1.5 s for a byte, polling without sleep, and stops early if CancelTransfer is
	/// set. A timeout or cancel returns 0, the same value as a received zero byte.
	/// </summary>
	internal byte GetByteIn()
	{
	try {
	lock (BytesIn)
	if (BytesIn.Count > 0) {
	byte b = BytesIn[0];
	BytesIn.RemoveAt(0);
	return b;
	}
	DateTime now = DateAndTime.Now;
	while (true) {
	DateTime now2 = DateAndTime.Now;
	TimeSpan timeSpan = now2.Subtract(now);
	if (!(timeSpan.TotalMilliseconds < 1500.0 & !CancelTransfer))
	break;
	lock (BytesIn)
	if (BytesIn.Count > 0) {
	byte b = BytesIn[0];
	BytesIn.RemoveAt(0);
	return b;
	}
	}
	} catch (Exception ex) {
	ProjectData.SetProjectError(ex);
	Exception ex2 = ex;
	ProjectData.ClearProjectError();
	}
	return 0;
	}

	/// <summary>
	/// Polls every 2 ms until a byte arrives or WaitMS milliseconds pass. It returns the byte's
	/// character code, or -1 on timeout, so callers can tell silence apart from a zero byte.
	/// </summary>
	internal int GetIntCharIn(ref int WaitMS)
	{
	char c = default(char);
	DateTime now = DateAndTime.Now;
	try {
	while (true) {
	if (GetCharIn(ref c))
	return c;
	Thread.Sleep(2);
	DateTime now2 = DateAndTime.Now;
	TimeSpan timeSpan = now2.Subtract(now);
	if (timeSpan.TotalMilliseconds > unchecked((double)WaitMS))
	return -1;
	}
	} catch (Exception ex) {
	ProjectData.SetProjectError(ex);
	Exception ex2 = ex;
	ProjectData.ClearProjectError();
	}
	return -1;
	}

	/// <summary>
	/// Single non-waiting read: the character code of the oldest buffered byte, or -1 when none is
	/// waiting.
	/// </summary>
	internal int GetIntCharIn()
	{
	char c = default(char);
	try {
	if (GetCharIn(ref c))
	return c;
	} catch (Exception ex) {
	ProjectData.SetProjectError(ex);
	Exception ex2 = ex;
	ProjectData.ClearProjectError();
	}
	return -1;
	}

	internal void DiscardInBuffer()
	{
	try {
	lock (BytesIn)
	BytesIn.Clear();
	} catch (Exception ex) {
	ProjectData.SetProjectError(ex);
	ProjectData.ClearProjectError();
	}
	}

	/// <summary>
	/// Rounds BytesTransferred as a percentage of ByteCountToSend and caps it at 100. startTrans
	/// raises the event before adding the block to BytesTransferred, so the value covers earlier
	/// blocks only. For example, with 1000 bytes the first acknowledged block gives 0.
	/// </summary>
	private void xmodem_PacketSent(int TXStringSize)
	{
	if (ByteCountToSend > 0)
	PersentDone = checked((int)Math.Round(unchecked((double)BytesTransferred / (double)ByteCountToSend * 100.0)));
	else
	PersentDone = 100;
	if (PersentDone > 100)
	PersentDone = 100;
	}

	private void Button2_Click(object sender, EventArgs e)
	{
	StringWrite strWriteFunction = StrWriteFunction;
	string text = "AT+CFUN=1\r\n";
	strWriteFunction(ref text);
	Interaction.MsgBox(WaitForResponse());
	}

	private void Button3_Click(object sender, EventArgs e)
	{
	StringWrite strWriteFunction = StrWriteFunction;
	string text = "AT+WOPEN=2\r\n";
	strWriteFunction(ref text);
	Interaction.MsgBox(WaitForResponse());
	}

	private void Button4_Click(object sender, EventArgs e)
	{
	StringWrite strWriteFunction = StrWriteFunction;
	string text = "AT+WOPEN=4\r\n";
	strWriteFunction(ref text);
	Interaction.MsgBox(WaitForResponse());
	}

	/// <summary>
	/// Gathers buffered bytes for up to XMODEM_RESPONSE_TIMEOUT seconds and stops early once the
	/// text holds one of the three markers checked below.
	/// </summary>
	private string WaitForResponse()
	{
	string response = "";
	bool done = false;
	DateTime now = DateAndTime.Now;
	while (!(done | DateAndTime.Now.Subtract(now).TotalSeconds > XMODEM_RESPONSE_TIMEOUT)) {
	lock (BytesIn)
	while (BytesIn.Count > 0) {
	response = Conversions.ToString(response) + Conversions.ToString(Strings.Chr(BytesIn[0]));
	BytesIn.RemoveAt(0);
	}
	if (Strings.InStr(response, "+WDWL: 0", CompareMethod.Binary) > 0 | Strings.InStr(response, "OK", CompareMethod.Binary) > 0 | Strings.InStr(response, "ERROR", CompareMethod.Binary) > 0) {
	TotalResponsesIn = checked(TotalResponsesIn + 1);
	done = true;
	}
	}
	return response;
	}

	/// <summary>
	/// Returns the received data, or null after a double CAN from the sender, 16 bad starts in a
	/// row, or CancelTransfer. The first byte sent picks the mode: 'C' for CRC, NAK for checksum.
	/// Stored data includes the sender's padding in the last block.
	/// </summary>
	public byte[] XModemReceive(bool useCRC)
	{
	MemoryStream memoryStream = new MemoryStream();
	int expectedBlock = 1;
	int errorCount = 0;
	if (useCRC)
	writeByte(C_pad);
	else
	writeByte(NAK);
	while (errorCount < 16 & !CancelTransfer) {
	int startByte;
	try {
	int waitMS = 100;
	startByte = GetIntCharIn(ref waitMS);
	} catch (Exception ex) {
	ProjectData.SetProjectError(ex);
	startByte = 0;
	ProjectData.ClearProjectError();
	}
	if (startByte == SOH || startByte == STX) {
	errorCount = 0;
	bufsz = 128;
	if (startByte == STX)
	bufsz = 1024;
	xbuff[0] = checked((byte)startByte);
	int firstIndex = 0;
	int blockSize = bufsz;
	int crcExtraByte;
	crcExtraByte = ((!useCRC) ? 0 : 1);
	// Reads the rest of the frame into xbuff[1] onward: the block number, its complement, the data
	// and 1 or 2 check bytes. For SOH with checksum, i runs from 0 to 130, which fills xbuff[1] to
	// xbuff[131].
	for (int i = firstIndex; i <= checked(blockSize + crcExtraByte + 3 - 1); i = checked(i + 1)) {
	xbuff[checked(i + 1)] = GetByteIn();
	}
	// The block is accepted only when the number matches its complement and the expected sequence,
	// and the check bytes verify. A repeat of the previous block is acknowledged again but not stored.
	if (xbuff[1] == (byte)(~xbuff[2]) && xbuff[1] == expectedBlock && check(useCRC, xbuff, 3, bufsz)) {
	memoryStream.Write(xbuff, 3, bufsz);
	writeByte(ACK);
	EventHandler packetReceivedEvent = PacketReceivedEvent;
	if (packetReceivedEvent != null)
	packetReceivedEvent(this, null);
	expectedBlock = checked(expectedBlock + 1);
	// The expected number follows the 8-bit block field, 255 wrapping to 0, just as the sender
	// wraps packetno.
	if (expectedBlock >= 256)
	expectedBlock = 0;
	} else if (xbuff[1] == (byte)(~xbuff[2]) && xbuff[1] == unchecked((byte)(expectedBlock - 1)) && check(useCRC, xbuff, 3, bufsz))
	writeByte(ACK);
	else
	writeByte(NAK);
	} else if (startByte == EOT) {
	DiscardInBuffer();
	writeByte(ACK);
	return memoryStream.ToArray();
	} else if (startByte == CAN) {
	if (GetIntCharIn() == CAN) {
	DiscardInBuffer();
	writeByte(ACK);
	return null;
	}
	} else {
	// A timeout (-1) or any other byte counts as an error. Until the first block is stored in CRC
	// mode, 'C' is sent again so that the sender can still choose CRC.
	errorCount = checked(errorCount + 1);
	DiscardInBuffer();
	writeByte((useCRC && memoryStream.Length == 0) ? C_pad : NAK);
	}
	}
	// Three CANs tell the sender that this side has given up.
	writeByte(CAN);
	writeByte(CAN);
	writeByte(CAN);
	DiscardInBuffer();
	return null;
	}

	/// <summary>
	/// In CRC mode, the two bytes after the data hold the CRC high byte first. In checksum mode,
	/// one byte holds the sum of the data bytes modulo 256.
	/// </summary>
	private bool check(bool isCRC, byte[] buf, int index, int sz)
	{
	if (isCRC) {
	ushort computedCrc = (ushort)CRC16A(buf, index, sz);
	ushort receivedCrc = unchecked((ushort)((buf[checked(sz + index)] << 8) + buf[checked(sz + index + 1)]));
	if (computedCrc == receivedCrc)
	return true;
	} else {
	byte checksum = 0;
	int firstIndex = 0;
	int lastIndex = checked(sz - 1);
	for (int i = firstIndex; i <= lastIndex; i = checked(i + 1)) {
	checksum = unchecked((byte)(checksum + buf[checked(i + index)]));
	}
	if (checksum == buf[checked(sz + index)])
	return true;
	}
	return false;
	}

	/// <summary>
	/// Waits for the receiver's start byte: up to 16 tries of 1 s each, counted by retry from 0 to
	/// 15. It returns startTrans's result, -1 if the remote cancels, or -2 on a local cancel or
	/// timeout.
	/// </summary>
	public int XmodemTransmitThreadSub()
	{
	int result = 0;
	TransferInProgress = true;
	StatusText = "Handshake wait.";
	UseCRC = -1;
	BytesTransferred = 0;
	TotalConnectionAttempts = 0;
	DiscardInBuffer();
	retry = 0;
	do {
	StatusText = "Wait Handshake #" + Conversions.ToString(retry);
	TotalConnectionAttempts = checked(TotalConnectionAttempts + 1);
	int waitMS = 1000;
	c = GetIntCharIn(ref waitMS);
	if (c >= 0) {
	if (c == C_pad) {
	UseCRC = 1;
	ProtocolText = "XModem CRC";
	if (OneK)
	ProtocolText += " 1k";
	StatusText = "Begin File Transfer (CRC).";
	result = startTrans();
	TransferInProgress = false;
	break;
	}
	if (c == NAK) {
	UseCRC = 0;
	StatusText = "Begin File Transfer (CKsum).";
	ProtocolText = "XModem CKSum";
	if (OneK)
	ProtocolText += " 1k";
	TotalNAKcount = checked(TotalNAKcount + 1);
	result = startTrans();
	TransferInProgress = false;
	break;
	}
	// GetByteIn waits up to 1.5 s for the second CAN.
	if (c == CAN && InlineAssignHelper(ref c, GetByteIn()) == CAN) {
	StatusText = "Remote Canceled.";
	writeByte(ACK);
	DiscardInBuffer();
	TransferInProgress = false;
	result = -1;
	break;
	}
	}
	if (CancelTransfer) {
	StatusText = "We Cancelled";
	writeByte(CAN);
	writeByte(CAN);
	writeByte(CAN);
	DiscardInBuffer();
	TransferInProgress = false;
	result = -2;
	break;
	}
	retry = checked(retry + 1);
	}
	while (retry <= 15);
	// A break leaves retry at 15 or below; only running out of tries leaves it at 16.
	if (retry <= 15)
	return result;
	StatusText = "Timeout. Cancelled";
	writeByte(CAN);
	writeByte(CAN);
	writeByte(CAN);
	DiscardInBuffer();
	TransferInProgress = false;
	return -2;
	}

	/// <summary>
	/// Sends the data block by block and ends with EOT. It returns the padded byte count on
	/// success, -5 if EOT is never acknowledged, -1 on a remote cancel, or -4 when a block fails 25
	/// times or the transfer is cancelled during a block. It returns 0 only if cancellation is seen
	/// between blocks.
	/// </summary>
	private int startTrans()
	{
	packetno = 1;
	TotalBlocksSent = 1;
	while (!CancelTransfer) {
	if (OneK) {
	bufsz = 1024;
	xbuff[0] = STX;
	} else {
	bufsz = 128;
	xbuff[0] = SOH;
	}
	xbuff[1] = packetno;
	xbuff[2] = (byte)(~packetno);
	// c is the number of bytes left to send. It drops below zero only after the last partial block
	// is counted at full size. For example, 200 bytes with 128-byte blocks gives 200, then 72,
	// then -56, and -56 sends EOT.
	c = checked(ByteCountToSend - BytesTransferred);
	if (c < bufsz) {
	if (OneK && c <= 128) {
	bufsz = 128;
	xbuff[0] = SOH;
	}
	} else
	c = bufsz;
	if (c < 0) {
	retry = 0;
	do {
	writeByte(EOT);
	StatusText = "Transfer SUCCESSFUL.";
	Thread.Sleep(500);
	c = GetIntCharIn();
	if (c == ACK)
	break;
	retry = checked(retry + 1);
	}
	while (retry <= 9);
	DiscardInBuffer();
	// Up to 10 EOT tries, 500 ms apart, with a non-waiting read after each.
	return (c != ACK) ? (-5) : BytesTransferred;
	}
	memset(xbuff, 3, 0, bufsz);
	// c is 0 when the length is an exact multiple of the block size, or zero. A block holding
	// CTRLZ followed by zeros is then sent before EOT.
	if (c == 0) {
	xbuff[3] = CTRLZ;
	} else {
	memcpy(ref xbuff, 3, ref BytestoSend, BytesTransferred, c);
	TotalBytesOut = checked(TotalBytesOut + c);
	if (c < bufsz)
	xbuff[checked(3 + c)] = CTRLZ;
	}
	if (UseCRC == 1) {
	ushort num3 = (ushort)CRC16A(xbuff, 3, bufsz);
	xbuff[unchecked(checked(bufsz + 3))] = unchecked((byte)(unchecked((ushort)(num3 >> 8)) & 0xFF));
	xbuff[unchecked(checked(bufsz + 4))] = unchecked((byte)(num3 & 0xFF));
	} else {
	byte b = 0;
	int num4 = 3;
	int num5 = checked(bufsz + 2);
	// Both branches add modulo 256: when the sum passes 255, subtracting 256 keeps the byte in
	// range under checked arithmetic.
	for (i = num4; i <= num5; i = checked(i + 1)) {
	int num6 = b;
	long num7 = checked(num6 + xbuff[i]);
	if (num7 > 255)
	b = checked((byte)(b + (xbuff[i] - 256)));
	else
	b = checked((byte)unchecked(b + xbuff[i]));
	}
	xbuff[unchecked(checked(bufsz + 3))] = b;
	}
	retry = 0;
	bool flag = false;
	StatusText = "Sending File. Block:" + Conversions.ToString(TotalBlocksSent);
	// Each try clears the input first, so a stale ACK or NAK is not taken as the reply to this
	// send. A NAK or silence just leads to the next try, up to MAXRETRANS tries.
	while (retry < MAXRETRANS && (!flag && !CancelTransfer)) {
	retry = checked(retry + 1);
	DiscardInBuffer();
	// Frame length is 3 header bytes, then bufsz data, then 1 check byte, plus UseCRC. That is 132
	// bytes for 128-byte checksum blocks and 1029 for 1024-byte CRC blocks.
	writeBuffer(xbuff, checked(bufsz + 4 + UseCRC));
	int waitMS = 1000;
	c = GetIntCharIn(ref waitMS);
	if (c >= 0) {
	if (c == ACK) {
	TotalBlocksSent = checked(TotalBlocksSent + 1);
	PacketSentEventHandler packetSentEvent = PacketSentEvent;
	if (packetSentEvent != null)
	packetSentEvent(bufsz);
	// The block number wraps from 255 to 0, matching XModemReceive's expected number.
	if (packetno == byte.MaxValue)
	packetno = 0;
	else
	packetno = checked((byte)(packetno + 1));
	BytesTransferred = checked(BytesTransferred + bufsz);
	flag = true;
	}
	if (c == CAN && InlineAssignHelper(ref c, GetIntCharIn()) == CAN) {
	StatusText = "Remote Cancelled.";
	writeByte(ACK);
	DiscardInBuffer();
	return -1;
	}
	if (c == NAK) {
	TotalNAKcount = checked(TotalNAKcount + 1);
	TotalBlockErrors = checked(TotalBlockErrors + 1);
	}
	} else
	StatusText = "Waiting for Ack. Attempt:" + Conversions.ToString(retry);
	}
	if (flag)
	continue;
	StatusText = "Transfer Failed.";
	writeByte(CAN);
	writeByte(CAN);
	writeByte(CAN);
	DiscardInBuffer();
	return -4;
	}
	return 0;
	}

	/// <summary>
	/// Sends size bytes of xbuff. A whole-array delegate is used when set; otherwise each byte goes
	/// through ByteWriteFunction. Exceptions from either delegate are swallowed.
	/// </summary>
	private void writeBuffer(byte[] xbuff, int size)
	{
	int index = 0;
	try {
	if (ByteArrayWriteFunction != null) {
	ByteArrayWriteFunction(ref xbuff, ref size);
	return;
	}
	while (index < size) {
	ByteWriteFunction(ref xbuff[index]);
	index = checked(index + 1);
	}
	} catch (Exception ex) {
	ProjectData.SetProjectError(ex);
	Exception ex2 = ex;
	ProjectData.ClearProjectError();
	}
	}

	/// <summary>
	/// Sends one control byte as a char through ChWriteFunction, and swallows any exception from
	/// the call.
	/// </summary>
	private void writeByte(byte b)
	{
	try {
	CharWrite chWriteFunction = ChWriteFunction;
	char c = Strings.Chr(b);
	chWriteFunction(ref c);
	} catch (Exception ex) {
	ProjectData.SetProjectError(ex);
	ProjectData.ClearProjectError();
	}
	}

	private byte[] memset(byte[] xbuff, int index, byte c, int num)
	{
	int num2 = 0;
	int num3 = checked(num - 1);
	for (int i = num2; i <= num3; i = checked(i + 1)) {
	xbuff[checked(i + index)] = c;
	}
	return xbuff;
	}

	/// <summary>
	/// Copies num bytes from src starting at d_s into dest starting at d_i.
	/// </summary>
	private void memcpy(ref byte[] dest, int d_i, ref byte[] src, int d_s, int num)
	{
	int num2 = 0;
	int num3 = checked(num - 1);
	for (int i = num2; i <= num3; i = checked(i + 1)) {
	checked {
	dest[i + d_i] = src[i + d_s];
	}
	}
	}

	private static T InlineAssignHelper<T>(ref T target, T value)
	{
	target = value;
	return value;
	}

	/// <summary>
	/// CRC-16 with polynomial 0x1021 and initial value 0, processed most significant bit first, as
	/// XMODEM CRC mode uses. Each byte is XORed into the high 8 bits, followed by 8 shift steps
	/// kept to 16 bits; an all-zero buffer gives 0.
	/// </summary>
	public long CRC16A(byte[] Buffer, int index, int len)
	{
	long crc = 0L;
	long first = (long)index;
	long last = checked((long)index + (long)len - 1);
	for (long pos = first; pos <= last; pos = checked(pos + 1)) {
	long shiftedByte = checked((long)unchecked((uint)Buffer[checked((int)pos)]) * 256);
	crc ^= shiftedByte;
	int bit = 0;
	do {
	if ((crc & 0x8000) != 0)
	crc = (checked(crc * 2) ^ 0x1021) & 0xFFFF;
	else
	crc = (checked(crc * 2) & 0xFFFF);
	bit = checked(bit + 1);
	}
	while (bit <= 7);
	}
	return crc & 0xFFFF;
	}

	[SpecialName]
	[DebuggerStepThrough]
	private void cr()
	{
	XmodemTransmitThreadSub();
	}

	[SpecialName]
	[DebuggerStepThrough]
	private void cs()
	{
	XmodemTransmitThreadSub();
	}
	}
}

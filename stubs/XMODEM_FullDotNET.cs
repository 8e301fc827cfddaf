// Stand-in for the outside XMODEM class that FwUpdateControl sends the firmware with (not served
// by any registry). Written from that one caller: the sender side of XMODEM-CRC over the real
// serial port (128-byte blocks: SOH, number, complement, data, CRC-16 big-endian; resend on NAK
// or time-out; EOT until ACK), with only the members the caller uses.
using System;
using System.Collections.Generic;
using System.IO.Ports;

/// <summary>
/// XMODEM送信（XMODEM-CRC）
/// </summary>
public class XMODEM_FullDotNET
{
    /// <summary>
    /// XMODEMの種類
    /// </summary>
    public enum Variants { XModemCRC }

    /// <summary>
    /// 転送終了の理由（転送中は None）
    /// </summary>
    public enum EOTReason { None, Cancelled, TimedOut, RetriesExhausted }

    private const byte SOH = 0x01, ACK = 0x06, NAK = 0x15, CAN = 0x18, CRC_REQUEST = 0x43;
    private const int BlockSize = 128, MaxRetries = 10, ResponseTimeoutMs = 10000;

    private readonly SerialPort port;
    private readonly byte paddingByte;
    private readonly byte eotByte;
    private readonly List<byte> outbound = new List<byte>();
    private byte blockNumber = 1;

    /// <summary>
    /// 相手からの転送中止に必要なCANの数
    /// </summary>
    public int NumCancellationBytesRequired { get; set; } = 2;

    /// <summary>
    /// こちらから転送を中止するときに送るCANの数
    /// </summary>
    public int NumCancellationBytesToSend { get; set; } = 2;

    /// <summary>
    /// 転送終了の理由
    /// </summary>
    public EOTReason TerminationReason { get; private set; } = EOTReason.None;

    /// <param name="port">開いているシリアルポート</param>
    /// <param name="variant">XMODEMの種類</param>
    /// <param name="paddingByte">最後のブロックの埋め草（0x1A）</param>
    /// <param name="eotByte">送信終了のバイト（0x04）</param>
    public XMODEM_FullDotNET(SerialPort port, Variants variant, int paddingByte, int eotByte)
    {
        this.port = port;
        this.paddingByte = (byte)paddingByte;
        this.eotByte = (byte)eotByte;
    }

    /// <summary>
    /// 受信側の 'C' を待って転送を始める（data は null なら後から追加）
    /// </summary>
    public void Send(byte[] data)
    {
        int reply;
        int cancels = 0;
        DateTime limit = DateTime.Now.AddMilliseconds(ResponseTimeoutMs * 6);
        do
        {
            reply = ReadByte(limit);
            cancels = reply == CAN ? cancels + 1 : 0;
            if (cancels >= NumCancellationBytesRequired)
            {
                TerminationReason = EOTReason.Cancelled;
                return;
            }
        } while (reply != CRC_REQUEST && reply >= 0);
        if (reply < 0)
        {
            TerminationReason = EOTReason.TimedOut;
            return;
        }
        if (data != null) AddToOutboundPacket(data);
    }

    /// <summary>
    /// 送信データを追加し、揃ったブロックを送る
    /// </summary>
    public void AddToOutboundPacket(byte[] data)
    {
        outbound.AddRange(data);
        while (outbound.Count >= BlockSize && TerminationReason == EOTReason.None)
        {
            SendBlock(outbound.GetRange(0, BlockSize).ToArray());
            outbound.RemoveRange(0, BlockSize);
        }
    }

    /// <summary>
    /// 残りを埋め草で埋めて送り、EOT を ACK が返るまで送る
    /// </summary>
    public void EndFile()
    {
        if (outbound.Count > 0 && TerminationReason == EOTReason.None)
        {
            while (outbound.Count < BlockSize) outbound.Add(paddingByte);
            SendBlock(outbound.ToArray());
            outbound.Clear();
        }
        for (int retry = 0; retry < MaxRetries && TerminationReason == EOTReason.None; retry++)
        {
            port.Write(new[] { eotByte }, 0, 1);
            if (WaitReply() == ACK) return;
        }
        if (TerminationReason == EOTReason.None) Abort(EOTReason.RetriesExhausted);
    }

    private void SendBlock(byte[] data)
    {
        var packet = new byte[3 + BlockSize + 2];
        packet[0] = SOH;
        packet[1] = blockNumber;
        packet[2] = (byte)(255 - blockNumber);
        Array.Copy(data, 0, packet, 3, BlockSize);
        ushort crc = Crc16(data);
        packet[3 + BlockSize] = (byte)(crc >> 8);
        packet[4 + BlockSize] = (byte)crc;

        bool timedOut = false;
        for (int retry = 0; retry < MaxRetries; retry++)
        {
            port.Write(packet, 0, packet.Length);
            int reply = WaitReply();
            if (reply == ACK)
            {
                blockNumber++;
                return;
            }
            if (TerminationReason != EOTReason.None) return;
            timedOut = reply < 0;
        }
        Abort(timedOut ? EOTReason.TimedOut : EOTReason.RetriesExhausted);
    }

    /// <summary>
    /// ACK/NAK を待つ（'C' など他のバイトは読み捨てる）。CAN が規定数続けば中止。時間切れは -1
    /// </summary>
    private int WaitReply()
    {
        DateTime limit = DateTime.Now.AddMilliseconds(ResponseTimeoutMs);
        int cancels = 0;
        while (true)
        {
            int reply = ReadByte(limit);
            if (reply < 0 || reply == ACK || reply == NAK) return reply;
            cancels = reply == CAN ? cancels + 1 : 0;
            if (cancels >= NumCancellationBytesRequired)
            {
                TerminationReason = EOTReason.Cancelled;
                return reply;
            }
        }
    }

    private int ReadByte(DateTime limit)
    {
        while (DateTime.Now < limit)
        {
            if (port.BytesToRead > 0) return port.ReadByte();
            System.Threading.Thread.Sleep(5);
        }
        return -1;
    }

    private void Abort(EOTReason reason)
    {
        TerminationReason = reason;
        var cancel = new byte[NumCancellationBytesToSend];
        for (int i = 0; i < cancel.Length; i++) cancel[i] = CAN;
        port.Write(cancel, 0, cancel.Length);
    }

    /// <summary>
    /// CRC-16/XMODEM（多項式 0x1021、初期値 0）
    /// </summary>
    private static ushort Crc16(byte[] data)
    {
        ushort crc = 0;
        foreach (byte b in data)
        {
            crc ^= (ushort)(b << 8);
            for (int i = 0; i < 8; i++)
            {
                crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
            }
        }
        return crc;
    }
}

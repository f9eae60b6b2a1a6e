/*
 * Finds the instrument's USB serial port from WMI device names, opens it at 115200 baud and, on
 * load, sends the instrument the current Unix time. The transfer button sends a data request. The
 * bytes that come back are posted from the port's DataReceived thread to the UI thread and
 * gathered in PublicData.listByteData until a frame from 0x88 0xA0 to 0x99 0xAA is complete.
 * ConvertData then walks that frame, recognises each record by a two-byte marker, decodes it into
 * one of the PublicData result lists, and the dialog result is set to OK. The port must be opened
 * in Load before btnStartTrans_Click writes to it, and it is closed on success, on cancel, in the
 * catch blocks and when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Management;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace 钢筋检测分析软件
{
    public partial class DataTransfer : Form
    {
        /// <summary>
        /// Each member name is a WMI class name. MulGetHardwareInfo puts the member's ToString()
        /// text straight into a WQL query, so renaming a member changes the class that is queried.
        /// SearchSerialPort queries Win32_PnPEntity.
        /// </summary>
        public enum HardwareEnum
        {
            // 硬件
            Win32_Processor, // CPU 处理器
            Win32_PhysicalMemory, // 物理内存条
            Win32_Keyboard, // 键盘
            Win32_PointingDevice, // 点输入设备，包括鼠标。
            Win32_FloppyDrive, // 软盘驱动器
            Win32_DiskDrive, // 硬盘驱动器
            Win32_CDROMDrive, // 光盘驱动器
            Win32_BaseBoard, // 主板
            Win32_BIOS, // BIOS 芯片
            Win32_ParallelPort, // 并口
            Win32_SerialPort, // 串口
            Win32_SerialPortConfiguration, // 串口配置
            Win32_SoundDevice, // 多媒体设置，一般指声卡。
            Win32_SystemSlot, // 主板插槽 (ISA & PCI & AGP)
            Win32_USBController, // USB 控制器
            Win32_NetworkAdapter, // 网络适配器
            Win32_NetworkAdapterConfiguration, // 网络适配器设置
            Win32_Printer, // 打印机
            Win32_PrinterConfiguration, // 打印机设置
            Win32_PrintJob, // 打印机任务
            Win32_TCPIPPrinterPort, // 打印机端口
            Win32_POTSModem, // MODEM
            Win32_POTSModemToSerialPort, // MODEM 端口
            Win32_DesktopMonitor, // 显示器
            Win32_DisplayConfiguration, // 显卡
            Win32_DisplayControllerConfiguration, // 显卡设置
            Win32_VideoController, // 显卡细节。
            Win32_VideoSettings, // 显卡支持的显示模式。

            // 操作系统
            Win32_TimeZone, // 时区
            Win32_SystemDriver, // 驱动程序
            Win32_DiskPartition, // 磁盘分区
            Win32_LogicalDisk, // 逻辑磁盘
            Win32_LogicalDiskToPartition, // 逻辑磁盘所在分区及始末位置。
            Win32_LogicalMemoryConfiguration, // 逻辑内存配置
            Win32_PageFile, // 系统页文件信息
            Win32_PageFileSetting, // 页文件设置
            Win32_BootConfiguration, // 系统启动配置
            Win32_ComputerSystem, // 计算机信息简要
            Win32_OperatingSystem, // 操作系统信息
            Win32_StartupCommand, // 系统自动启动程序
            Win32_Service, // 系统安装的服务
            Win32_Group, // 系统管理组
            Win32_GroupUser, // 系统组帐号
            Win32_UserAccount, // 用户帐号
            Win32_Process, // 系统进程
            Win32_Thread, // 系统线程
            Win32_Share, // 共享
            Win32_NetworkClient, // 已安装的网络客户端
            Win32_NetworkProtocol, // 已安装的网络协议
            Win32_PnPEntity,
        }
        /// <summary>
        /// Delegate type that ShowMessage passes to Control.Invoke so the message box runs on the
        /// UI thread.
        /// </summary>
        private delegate void MessageBoxShow(string msg);
        /// <summary>
        /// SearchSerialPort sets this to the text inside the last parentheses of a matching device
        /// name, such as COM3. It stays null when no device matches, and Load treats null as no
        /// instrument.
        /// </summary>
        public string serialPortName;                   // 串口的名称
        /// <summary>
        /// One port object serves the whole dialog. SetSerialInfo reconfigures and opens it, and
        /// the success, cancel, error and FormClosed paths all call Close on it.
        /// </summary>
        public SerialPort serial = new SerialPort();    // 新建对象serial
        public DataTransfer()
        {
            // Only builds the controls. The port is searched for and opened in the Load handler.
            InitializeComponent();
        }

        /// <summary>
        /// 加载窗口时尝试查找仪器的USB串口并连线
        /// </summary>
        private void DataTransfer_Load(object sender, EventArgs e)
        {
            // Fills serialPortName from WMI device names before anything touches the port.
            SearchSerialPort();                                 // 通过读取电脑硬件信息找到CH340串口
            try
            {
                // No matching device: after the message box the form is closed from inside Load,
                // so the dialog ends without the user pressing a button.
                if (serialPortName == null)
                {
                    MessageBox.Show("没有发现仪器，请检查数据线连接！", "错误！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                }
                else
                {
                    // The title changes once a port name is found. Opening can still fail inside
                    // SetSerialInfo, which shows its own error and returns normally. The Write
                    // below then throws on the closed port, and the catch closes the dialog.
                    this.Text = "仪器已经连接";
                    // SetSerialInfo adds the rest of the settings: 8 data bits, no parity and one
                    // stop bit.
                    SetSerialInfo(serialPortName, 115200);

                    // Blocks the UI thread for 100 ms between opening the port and the first
                    // write.
                    Thread.Sleep(100);

                    // 保存时间到仪器
                    DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                    // dtStart is 1970-01-01 read as UTC and shifted to local time, so subtracting
                    // it from the local DateTime.Now gives seconds since the Unix epoch.
                    // Convert.ToUInt32 rounds the fractional seconds and throws OverflowException
                    // outside the uint range, and the catch turns that into closing the dialog.
                    uint ts = Convert.ToUInt32((DateTime.Now - dtStart).TotalSeconds);//得到时间戳

                    // The packet is 10 bytes: the 4 letters time, the 4-byte timestamp in the
                    // machine's byte order (least significant byte first on x86 and x64), then CR
                    // LF. A timestamp of 0x12345678 goes out as 74 69 6D 65 78 56 34 12 0D 0A.
                    List<byte> listPackage = new List<byte>();
                    listPackage.AddRange(Encoding.Default.GetBytes("time"));
                    listPackage.AddRange(BitConverter.GetBytes(ts));
                    listPackage.AddRange(Encoding.Default.GetBytes("\r\n"));
                    // Sent on every successful load, before the user starts a transfer and before
                    // ReceiveData is attached.
                    serial.Write(listPackage.ToArray(), 0, listPackage.Count);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the open-and-send sequence closes the port and the dialog. The
                // exception text is not shown.
                serial.Close();
                Close();
            }
        }
        /// <summary>
        /// 接收数据
        /// </summary>
        private void ReceiveData(object sender, SerialDataReceivedEventArgs e)
        {
            // DataReceived fires on a secondary thread with whatever has arrived so far, so one
            // transfer comes in over many calls. Each chunk is read here and handed to the UI
            // thread, which shows the progress text, appends the chunk to PublicData.listByteData
            // and retries parsing. BeginInvoke does not wait, so the port can be closed there.
            byte[] dataByte = new byte[serial.BytesToRead];
            // Reads exactly the count taken from BytesToRead just above. Bytes that arrive after
            // that count was taken stay in the port buffer for the next DataReceived call.
            serial.Read(dataByte, 0, dataByte.Length);
            BeginInvoke(new MethodInvoker(delegate
            {
                labTransInfo.Text = "正在传输数据，请稍后...";
                PublicData.listByteData.AddRange(dataByte);
                ReceiveAndProcessingDataFromCOM();
            }));
        }
        /// <summary>
        ///  过滤数据
        /// </summary>
        private void ReceiveAndProcessingDataFromCOM()
        {
            // Runs on the UI thread after every chunk and decodes only once the whole transfer,
            // from 0x88 0xA0 to 0x99 0xAA, is buffered.
            bool isRun = true;
            // Scans from the front. Bytes before a 0x88 0xA0 header are dropped one per pass: a
            // buffer that starts 0x00 0x88 0xA0 loses the 0x00, and the next pass finds the header
            // at index 0. With fewer than 2 bytes the buffer is left as it is until more arrive.
            while (isRun && PublicData.listByteData.Count >= 2)
            {
                // A buffer of exactly 4 bytes is taken as the reply for an empty store, unless it
                // is the header of a transfer that has not ended yet: a first chunk of 4 bytes
                // such as 0x88 0xA0 0xB0 0x01 waits for the rest.
                if (PublicData.listByteData.Count == 4 && !(PublicData.listByteData[0] == 0x88 && PublicData.listByteData[1] == 0xA0 && PublicData.listByteData[3] != 0xAA))
                {
                    // ShowMessage goes through Invoke. On the UI thread that runs the message box
                    // synchronously, so DialogResult is set only after the box is dismissed.
                    ShowMessage("仪器中没有数据！");
                    // Setting DialogResult closes the form when it is shown modally. The buffer is
                    // left as received.
                    DialogResult = DialogResult.Cancel;
                    return;
                }
                if (PublicData.listByteData[0] == 0x88 && PublicData.listByteData[1] == 0xA0) // 数据传输完成
                {
                    // With the header in place, decoding starts only when the last two bytes are
                    // the trailer. Otherwise the method returns and waits for the next chunk, with
                    // the header kept at index 0.
                    if (PublicData.listByteData[PublicData.listByteData.Count - 2] == 0x99 && PublicData.listByteData[PublicData.listByteData.Count - 1] == 0xAA)
                    {
                        // ConvertData removes the two header bytes from this same list before the
                        // list is cleared below.
                        ConvertData(PublicData.listByteData);
                        // The transfer is complete, so the port is closed before the dialog result
                        // is set.
                        serial.Close();
                        DialogResult = DialogResult.OK;
                        isRun = false;
                        // Cleared after decoding so a later transfer starts from an empty buffer.
                        // The decoded records now live in the PublicData result lists.
                        PublicData.listByteData.Clear();
                        return;
                    }
                    return;
                }
                // Byte 0 does not start a header, so it is discarded and the loop retries with the
                // next byte.
                PublicData.listByteData.RemoveAt(0);
            }
        }
        /// <summary>
        /// 数据转换
        /// </summary>
        private void ConvertData(List<byte> listByte)
        {
            // Removes the 0x88 0xA0 frame header from the caller's list itself. The trailing 0x99
            // 0xAA stays and is later skipped one byte at a time by the final else.
            listByte.RemoveRange(0, 2);
            // Every read below uses this array, so all offsets count from just after the frame
            // header.
            byte[] viewByte = listByte.ToArray();
            // pos is the read cursor inside one record. pos1 is where the next record search
            // starts, and it is set to pos after each decoded record.
            int pos = 0;

            // All twelve result lists are emptied first, so each completed transfer replaces the
            // previous transfer's records instead of adding to them.
            PublicData.listDataNormal.Clear();
            PublicData.listDataGrid.Clear();
            PublicData.listDataProfile.Clear();
            PublicData.listDataJGJ.Clear();
            PublicData.listDataSignal.Clear();
            PublicData.listDataImage.Clear();
            PublicData.listDataThick.Clear();
            PublicData.listDataDiam.Clear();
            PublicData.listDataLine.Clear();
            PublicData.listDataGridC.Clear();
            PublicData.listDataProfileC.Clear();
            PublicData.listDataPlane.Clear();

            // Dispatch loop: a record is recognised by its two-byte marker at pos1. Because &&
            // short-circuits, pos1 + 1 is read only when byte pos1 already matches, so a final
            // non-marker byte does not index past the end. An unmatched byte moves pos1 on by one.
            for (int pos1 = 0; pos1 < viewByte.Length; )
            {
                #region 常规数据
                // 常规
                if (viewByte[pos1] == 0x88 && viewByte[pos1 + 1] == 0xA1)
                {
                    // Normal scan record: 30 header bytes after the marker, then PointsCnt 16-bit
                    // values. With PointsCnt 6 the record spans 2 + 30 + 12 = 44 bytes, and pos1
                    // moves 44 past the record's start.
                    DataNormal data = new DataNormal();
                    data.PointList = new List<PointInfo>();
                    pos = pos1 + 2;
                    // 编号
                    ushort tag = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 测试时间
                    data.TestDate = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(BitConverter.ToUInt32(viewByte, pos)).ToString();
                    // The 4 bytes just read are seconds added to 1970-01-01 converted to local
                    // time. TestDate stores the result as text in the current culture's format.
                    pos += 4;
                    // 构件名称
                    string nameStr = Encoding.UTF8.GetString(viewByte, pos, 4);
                    pos += 4;
                    ushort nameIndex = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // The name is the first two characters decoded from the 4 name bytes plus the
                    // index as four digits. Characters AB and index 7 give AB0007, and an index
                    // over 9999 keeps all of its digits.
                    data.Name = nameStr.Substring(0, 2) + nameIndex.ToString("0000");
                    // 路数
                    ushort viaType = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 扫描终止位置
                    data.FinalPosition = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 扫描终止时间
                    int wasteTime = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 数据总量
                    data.PointsCnt = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 扫描方式
                    ushort scanType = viewByte[pos];
                    pos++;
                    // ScanType is fixed by the record marker. The scan-mode byte read above does
                    // not change it.
                    data.ScanType = "常规扫描";
                    // 构件类型  0——板   1——梁
                    ushort type = viewByte[pos];
                    pos++;
                    // 0 gives 板 and 1 gives 梁. Any other value leaves data.Type unset, and that
                    // unset value is what IsOrNotQualified receives below.
                    if (type == 0x00)
                        data.Type = "板";
                    else if (type == 0x01)
                        data.Type = "梁";
                    // 设定直径
                    ushort[] diam = new ushort[15] { 6, 8, 10, 12, 14, 16, 18, 20, 22, 25, 28, 32, 36, 40, 50 };
                    // diam maps a one-byte index to a bar diameter: index 0 gives 6, index 9 gives
                    // 25 and index 14 gives 50. An index above 14 throws IndexOutOfRangeException,
                    // which stops the whole decode.
                    ushort diamIndex = viewByte[pos];
                    pos++;
                    data.SetDiam = diam[diamIndex];
                    // 设定保护层厚度
                    diamIndex = viewByte[pos];
                    pos++;
                    // The set cover thickness is the raw byte value with no scaling: a byte of 25
                    // gives 25.
                    data.SetThick = viewByte[pos];
                    pos++;
                    // 频率
                    ushort freqIndex = viewByte[pos];
                    pos++;
                    // 采样范围
                    ushort threshold = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 增益
                    ushort gain = viewByte[pos];
                    pos++;
                    // 钢筋型号
                    ushort rebarType = viewByte[pos];
                    // Only 0 means 螺纹钢. Every other value is recorded as 圆钢.
                    if (rebarType == 0x00)
                        data.RebarType = "螺纹钢";
                    else
                        data.RebarType = "圆钢";
                    pos++;
                    // The point data comes in two halves: the first PointsCnt / 2 values are
                    // thicknesses and the rest are positions.
                    List<int> listP = new List<int>();
                    List<int> listL = new List<int>();
                    for (int i = 0; i < data.PointsCnt; i++)
                    {
                        // With PointsCnt 6 the values arrive as P, P, P, L, L, L. An odd count
                        // such as 7 puts 3 values in listP and 4 in listL, and the extra position
                        // is read but never paired.
                        if (i < data.PointsCnt / 2)
                        {
                            listP.Add(BitConverter.ToUInt16(viewByte, pos));
                            pos += 2;
                        }
                        else
                        {
                            listL.Add(BitConverter.ToUInt16(viewByte, pos));
                            pos += 2;
                        }
                    }
                    // Point i pairs the i-th thickness with the i-th position, and numbering
                    // starts at 0.
                    for (int i = 0; i < data.PointsCnt / 2; i++)
                    {
                        PointInfo point = new PointInfo();
                        point.PointNum = i.ToString();
                        point.Thick = listP[i];
                        point.Position = listL[i];
                        // The verdict is computed from the type text and the measured thickness
                        // minus the set thickness, for example 28 - 25 = 3.
                        point.Qualified = RebarForm.IsOrNotQualified(data.Type, point.Thick - data.SetThick);
                        data.PointList.Add(point);
                    }
                    PublicData.listDataNormal.Add(data);
                    // The next search starts right after the last point value.
                    pos1 = pos;
                }
                #endregion
                #region 规程
                // 规程
                else if (viewByte[pos1] == 0x88 && viewByte[pos1 + 1] == 0xA2)
                {
                    // Standard record: the same 30-byte header as the normal record. The points
                    // follow as PointsCnt / 2 interleaved pairs of two thickness readings, with no
                    // positions.
                    DataJGJ data = new DataJGJ();
                    data.PointJGJList = new List<PointJGJ>();
                    pos = pos1 + 2;
                    // 编号
                    ushort tag = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 测试时间
                    data.TestDate = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(BitConverter.ToUInt32(viewByte, pos)).ToString();
                    pos += 4;
                    // 构件名称
                    string nameStr = Encoding.UTF8.GetString(viewByte, pos, 4);
                    pos += 4;
                    ushort nameIndex = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    data.Name = nameStr.Substring(0, 2) + nameIndex.ToString("0000");
                    // 路数
                    ushort viaType = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 扫描终止位置
                    data.FinalPosition = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 扫描终止时间
                    int wasteTime = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 数据总量
                    data.PointsCnt = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 扫描方式
                    ushort scanType = viewByte[pos];
                    pos++;
                    data.ScanType = "规程扫描";
                    // 构件类型  0——板   1——梁
                    ushort type = viewByte[pos];
                    pos++;
                    if (type == 0x00)
                        data.Type = "板";
                    else if (type == 0x01)
                        data.Type = "梁";
                    // 设定直径
                    ushort[] diam = new ushort[15] { 6, 8, 10, 12, 14, 16, 18, 20, 22, 25, 28, 32, 36, 40, 50 };
                    ushort diamIndex = viewByte[pos];
                    pos++;
                    data.SetDiam = diam[diamIndex];
                    // 设定保护层厚度
                    diamIndex = viewByte[pos];
                    pos++;
                    data.SetThick = viewByte[pos];
                    pos++;
                    // 频率
                    ushort freqIndex = viewByte[pos];
                    pos++;
                    // 采样范围
                    ushort threshold = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 增益
                    ushort gain = viewByte[pos];
                    pos++;
                    // 钢筋型号
                    ushort rebarType = viewByte[pos];
                    if (rebarType == 0x00)
                        data.RebarType = "螺纹钢";
                    else
                        data.RebarType = "圆钢";
                    pos++;
                    // With PointsCnt 8 the loop reads 4 pairs (16 bytes), in the order Thick1 then
                    // Thick2 for each point.
                    for (int i = 0; i < data.PointsCnt / 2; i++)
                    {
                        PointJGJ point = new PointJGJ();
                        point.Thick1 = BitConverter.ToUInt16(viewByte, pos);
                        pos += 2;
                        point.Thick2 = BitConverter.ToUInt16(viewByte, pos);
                        pos += 2;
                        // Thick is the mean of the two readings, and the verdict uses that mean.
                        point.Thick = (point.Thick1 + point.Thick2) / 2;
                        point.Qualified = RebarForm.IsOrNotQualified(data.Type, point.Thick - data.SetThick);
                        data.PointJGJList.Add(point);
                    }
                    // Standard records keep only PointJGJList. PointList is set to null, so code
                    // that reads PointList on this type gets null.
                    data.PointList = null;
                    PublicData.listDataJGJ.Add(data);
                    pos1 = pos;
                }
                #endregion
                #region 网格
                // 网格
                else if (viewByte[pos1] == 0x88 && viewByte[pos1 + 1] == 0xA3)
                {
                    // Grid record: two point sets. The 30-byte header adds a second end position,
                    // a second diameter, a second set thickness and the count for the second set.
                    // After it come PointsCnt values for the first set and then PointsCntY values
                    // for the second.
                    DataGrid data = new DataGrid();
                    data.PointList = new List<PointInfo>();
                    data.PointListY = new List<PointInfo>();
                    pos = pos1 + 2;
                    // 编号
                    ushort tag = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 测试时间
                    data.TestDate = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(BitConverter.ToUInt32(viewByte, pos)).ToString();
                    pos += 4;
                    // 构件名称
                    string nameStr = Encoding.UTF8.GetString(viewByte, pos, 4);
                    pos += 4;
                    ushort nameIndex = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    data.Name = nameStr.Substring(0, 2) + nameIndex.ToString("0000");
                    // 路数
                    ushort viaType = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 扫描终止位置
                    data.FinalPosition = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 扫描终止位置2
                    data.FinalPositionY = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 数据总量
                    data.PointsCnt = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 扫描方式
                    ushort scanType = viewByte[pos];
                    pos++;
                    data.ScanType = "网格扫描";
                    // 构件类型  0——板   1——梁
                    ushort type = viewByte[pos];
                    pos++;
                    if (type == 0x00)
                        data.Type = "板";
                    else if (type == 0x01)
                        data.Type = "梁";
                    // 设定直径
                    ushort[] diam = new ushort[15] { 6, 8, 10, 12, 14, 16, 18, 20, 22, 25, 28, 32, 36, 40, 50 };
                    ushort diamIndex = viewByte[pos];
                    pos++;
                    // Both diameters use the same index table, so each index must be 0 to 14.
                    data.SetDiam = diam[diamIndex];
                    // 设定直径2
                    diamIndex = viewByte[pos];
                    pos++;
                    data.SetDiamY = diam[diamIndex];
                    // 设定保护层厚度
                    data.SetThick = viewByte[pos];
                    pos++;
                    // 设定保护层厚度
                    data.SetThickY = viewByte[pos];
                    pos++;
                    // 水平数据量
                    data.PointsCntY = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 频率
                    ushort freqIndex = viewByte[pos];
                    pos++;
                    // 钢筋型号
                    ushort rebarType = viewByte[pos];
                    if (rebarType == 0x00)
                        data.RebarType = "螺纹钢";
                    else
                        data.RebarType = "圆钢";
                    pos++;

                    // The first set is split as in the normal record: thicknesses first, then
                    // positions.
                    List<int> listP = new List<int>();
                    List<int> listL = new List<int>();
                    for (int i = 0; i < data.PointsCnt; i++)
                    {
                        if (i < data.PointsCnt / 2)
                        {
                            listP.Add(BitConverter.ToUInt16(viewByte, pos));
                            pos += 2;
                        }
                        else
                        {
                            listL.Add(BitConverter.ToUInt16(viewByte, pos));
                            pos += 2;
                        }
                    }
                    for (int i = 0; i < data.PointsCnt / 2; i++)
                    {
                        PointInfo point = new PointInfo();
                        point.PointNum = i.ToString();
                        point.Thick = listP[i];
                        point.Position = listL[i];
                        point.Qualified = RebarForm.IsOrNotQualified(data.Type, point.Thick - data.SetThick);
                        data.PointList.Add(point);
                    }
                    // The lists are cleared and reused for the second set, so its indexes start at
                    // 0 again.
                    listP.Clear();
                    listL.Clear();
                    // The second set follows the first directly with the same layout. With
                    // PointsCntY 4 it takes 8 bytes and adds 2 points.
                    for (int i = 0; i < data.PointsCntY; i++)
                    {
                        if (i < data.PointsCntY / 2)
                        {
                            listP.Add(BitConverter.ToUInt16(viewByte, pos));
                            pos += 2;
                        }
                        else
                        {
                            listL.Add(BitConverter.ToUInt16(viewByte, pos));
                            pos += 2;
                        }
                    }
                    for (int i = 0; i < data.PointsCntY / 2; i++)
                    {
                        PointInfo point = new PointInfo();
                        point.PointNum = i.ToString();
                        point.Thick = listP[i];
                        point.Position = listL[i];
                        point.Qualified = RebarForm.IsOrNotQualified(data.Type, point.Thick - data.SetThick);
                        data.PointListY.Add(point);
                    }
                    PublicData.listDataGrid.Add(data);
                    pos1 = pos;
                }
                #endregion
                #region 剖面
                // 剖面
                else if (viewByte[pos1] == 0x88 && viewByte[pos1 + 1] == 0xA4)
                {
                    // Profile record: the byte layout is the same as the normal record. Only the
                    // scan label and the target list differ.
                    DataProfile data = new DataProfile();
                    data.PointList = new List<PointInfo>();
                    pos = pos1 + 2;
                    // 编号
                    ushort tag = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 测试时间
                    data.TestDate = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(BitConverter.ToUInt32(viewByte, pos)).ToString();
                    pos += 4;
                    // 构件名称
                    string nameStr = Encoding.UTF8.GetString(viewByte, pos, 4);
                    pos += 4;
                    ushort nameIndex = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    data.Name = nameStr.Substring(0, 2) + nameIndex.ToString("0000");
                    // 路数
                    ushort viaType = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 扫描终止位置
                    data.FinalPosition = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 扫描终止时间
                    int wasteTime = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 数据总量
                    data.PointsCnt = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 扫描方式
                    ushort scanType = viewByte[pos];
                    pos++;
                    data.ScanType = "剖面扫描";
                    // 构件类型  0——板   1——梁
                    ushort type = viewByte[pos];
                    pos++;
                    if (type == 0x00)
                        data.Type = "板";
                    else if (type == 0x01)
                        data.Type = "梁";
                    // 设定直径
                    ushort[] diam = new ushort[15] { 6, 8, 10, 12, 14, 16, 18, 20, 22, 25, 28, 32, 36, 40, 50 };
                    ushort diamIndex = viewByte[pos];
                    pos++;
                    data.SetDiam = diam[diamIndex];
                    // 设定保护层厚度
                    diamIndex = viewByte[pos];
                    pos++;
                    data.SetThick = viewByte[pos];
                    pos++;
                    // 频率
                    ushort freqIndex = viewByte[pos];
                    pos++;
                    // 采样范围
                    int threshold = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 增益
                    ushort gain = viewByte[pos];
                    pos++;
                    // 钢筋型号
                    ushort rebarType = viewByte[pos];
                    if (rebarType == 0x00)
                        data.RebarType = "螺纹钢";
                    else
                        data.RebarType = "圆钢";
                    pos++;
                    List<int> listP = new List<int>();
                    List<int> listL = new List<int>();
                    for (int i = 0; i < data.PointsCnt; i++)
                    {
                        if (i < data.PointsCnt / 2)
                        {
                            listP.Add(BitConverter.ToUInt16(viewByte, pos));
                            pos += 2;
                        }
                        else
                        {
                            listL.Add(BitConverter.ToUInt16(viewByte, pos));
                            pos += 2;
                        }
                    }
                    for (int i = 0; i < data.PointsCnt / 2; i++)
                    {
                        PointInfo point = new PointInfo();
                        point.PointNum = i.ToString();
                        point.Thick = listP[i];
                        point.Position = listL[i];
                        point.Qualified = RebarForm.IsOrNotQualified(data.Type, point.Thick - data.SetThick);
                        data.PointList.Add(point);
                    }
                    PublicData.listDataProfile.Add(data);
                    pos1 = pos;
                }
                #endregion
                #region 精细
                // 精细
                else if (viewByte[pos1] == 0x88 && listByte[pos1 + 1] == 0xA5)
                {
                    // Fine record: the normal-record layout, optionally followed by a waveform
                    // block that starts with 0x88 0xB1. The marker test above reads listByte,
                    // which holds the same bytes as viewByte because the array was copied after
                    // the header was removed.
                    DataSignal data = new DataSignal();
                    data.PointList = new List<PointInfo>();
                    data.WaveList = new List<int>();
                    pos = pos1 + 2;
                    // 编号
                    ushort tag = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 测试时间
                    data.TestDate = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(BitConverter.ToUInt32(viewByte, pos)).ToString();
                    pos += 4;
                    // 构件名称
                    string nameStr = Encoding.UTF8.GetString(viewByte, pos, 4);
                    pos += 4;
                    ushort nameIndex = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    data.Name = nameStr.Substring(0, 2) + nameIndex.ToString("0000");
                    // 路数
                    ushort viaType = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 扫描终止位置
                    data.FinalPosition = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 扫描终止时间
                    int wasteTime = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 数据总量
                    data.PointsCnt = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 扫描方式
                    ushort scanType = viewByte[pos];
                    pos++;
                    data.ScanType = "精细扫描";
                    // 构件类型  0——板   1——梁
                    ushort type = viewByte[pos];
                    pos++;
                    if (type == 0x00)
                        data.Type = "板";
                    else if (type == 0x01)
                        data.Type = "梁";
                    // 设定直径
                    ushort[] diam = new ushort[15] { 6, 8, 10, 12, 14, 16, 18, 20, 22, 25, 28, 32, 36, 40, 50 };
                    ushort diamIndex = viewByte[pos];
                    pos++;
                    data.SetDiam = diam[diamIndex];
                    // 设定保护层厚度
                    diamIndex = viewByte[pos];
                    pos++;
                    data.SetThick = viewByte[pos];
                    pos++;
                    // 频率
                    ushort freqIndex = viewByte[pos];
                    pos++;
                    // 采样范围
                    int threshold = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 增益
                    ushort gain = viewByte[pos];
                    pos++;
                    // 钢筋型号
                    ushort rebarType = viewByte[pos];
                    if (rebarType == 0x00)
                        data.RebarType = "螺纹钢";
                    else
                        data.RebarType = "圆钢";
                    pos++;
                    List<int> listP = new List<int>();
                    List<int> listL = new List<int>();
                    for (int i = 0; i < data.PointsCnt; i++)
                    {
                        if (i < data.PointsCnt / 2)
                        {
                            listP.Add(BitConverter.ToUInt16(viewByte, pos));
                            pos += 2;
                        }
                        else
                        {
                            listL.Add(BitConverter.ToUInt16(viewByte, pos));
                            pos += 2;
                        }
                    }
                    for (int i = 0; i < data.PointsCnt / 2; i++)
                    {
                        PointInfo point = new PointInfo();
                        point.PointNum = i.ToString();
                        point.Thick = listP[i];
                        point.Position = listL[i];
                        point.Qualified = RebarForm.IsOrNotQualified(data.Type, point.Thick - data.SetThick);
                        data.PointList.Add(point);
                    }
                    // Without the 0x88 0xB1 marker right after the points, WaveList stays empty
                    // and scanning resumes at those bytes.
                    if (viewByte[pos] == 0x88 && viewByte[pos + 1] == 0xB1)
                    {
                        pos += 2;
                        // Samples come in blocks of 250: one full block per 500 units of
                        // FinalPosition, then a last block of (FinalPosition / 2) % 250.
                        // FinalPosition 1200 gives waveCnt 2 and blocks of 250, 250 and 100, which
                        // is 600 samples. The total always equals FinalPosition / 2.
                        int waveCnt = data.FinalPosition / 500;
                        for (int i = 0; i < waveCnt + 1; i++)
                        {
                            int k = 0;
                            if (i == waveCnt)
                            {
                                // When FinalPosition is a multiple of 500 the last block is empty:
                                // 1000 gives blocks of 250, 250 and 0.
                                k = (data.FinalPosition / 2) % 250;
                            }
                            else
                            {
                                k = 250;
                            }
                            for (int j = 0; j < k; j++)
                            {
                                data.WaveList.Add(BitConverter.ToUInt16(viewByte, pos));
                                pos += 2;
                            }
                        }
                    }
                    PublicData.listDataSignal.Add(data);
                    pos1 = pos;
                }
                #endregion
                #region 图像
                // 图像
                else if (viewByte[pos1] == 0x88 && viewByte[pos1 + 1] == 0xA6)
                {
                    // Image record: a 30-byte header like the grid record's, with the range byte
                    // Area_Id in place of the frequency. Up to RowsCnt rows follow, each opened by
                    // 0xB1 0xB1.
                    DataImage data = new DataImage();
                    data.PointList = new List<PointInfo>();
                    data.PointListY = new List<PointInfo>();
                    data.PointsRowList = new List<PointsRowImage>();
                    data.PointsRowListY = new List<PointsRowImage>();
                    pos = pos1 + 2;
                    // 编号
                    ushort tag = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 测试时间
                    data.TestDate = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(BitConverter.ToUInt32(viewByte, pos)).ToString();
                    pos += 4;
                    // 构件名称
                    string nameStr = Encoding.UTF8.GetString(viewByte, pos, 4);
                    pos += 4;
                    ushort nameIndex = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    data.Name = nameStr.Substring(0, 2) + nameIndex.ToString("0000");
                    // 路数
                    ushort viaType = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 扫描终止位置
                    data.FinalPosition = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 扫描终止位置2
                    data.FinalPositionY = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 数据总量
                    data.PointsCnt = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 扫描方式
                    ushort scanType = viewByte[pos];
                    pos++;
                    data.ScanType = "图像扫描";
                    // 构件类型  0——板   1——梁
                    ushort type = viewByte[pos];
                    pos++;
                    if (type == 0x00)
                        data.Type = "板";
                    else if (type == 0x01)
                        data.Type = "梁";
                    // 设定直径
                    ushort[] diam = new ushort[15] { 6, 8, 10, 12, 14, 16, 18, 20, 22, 25, 28, 32, 36, 40, 50 };
                    ushort diamIndex = viewByte[pos];
                    pos++;
                    data.SetDiam = diam[diamIndex];
                    // 设定直径2
                    diamIndex = viewByte[pos];
                    pos++;
                    data.SetDiamY = diam[diamIndex];
                    // 设定保护层厚度
                    data.SetThick = viewByte[pos];
                    pos++;
                    // 设定保护层厚度
                    data.SetThickY = viewByte[pos];
                    pos++;
                    // 水平数据量
                    data.PointsCntY = BitConverter.ToUInt16(viewByte, pos);
                    pos += 2;
                    // 检测范围
                    data.Area_Id = viewByte[pos];   // 检测区域与保护层设定厚度的倍数
                    pos++;
                    // Rows come in two halves of Area_Id + 2 rows each, so Area_Id 1 gives 6 rows.
                    data.RowsCnt = (data.Area_Id + 2) * 2;
                    // 钢筋型号
                    ushort rebarType = viewByte[pos];
                    if (rebarType == 0x00)
                        data.RebarType = "螺纹钢";
                    else
                        data.RebarType = "圆钢";
                    pos++;
                    // Row layout: marker 2 bytes, RowNum 2, RowfinalPos 2, RowPointsCnt 2, then
                    // RowPointsCnt thicknesses, RowPointsCnt positions and an optional 0xC5 0xC5
                    // trailer. A row with 3 points takes 8 + 12 = 20 bytes, or 22 with the
                    // trailer.
                    for (int i = 0; i < data.RowsCnt; i++)
                    {
                        PointsRowImage pointsRow = new PointsRowImage();
                        pointsRow.PointList = new List<PointInfo>();
                        // If fewer than two bytes remain, ConvertData returns at once. This image
                        // and any later record are not added, but records decoded earlier stay in
                        // their lists.
                        if (pos + 1 >= viewByte.Length)
                            return;
                        if (viewByte[pos] == 0xB1 && viewByte[pos + 1] == 0xB1)
                        {
                            pos += 2;
                            pointsRow.RowNum = BitConverter.ToUInt16(viewByte, pos);
                            pos += 2;
                            pointsRow.RowfinalPos = BitConverter.ToUInt16(viewByte, pos);
                            pos += 2;
                            pointsRow.RowPointsCnt = BitConverter.ToUInt16(viewByte, pos);
                            pos += 2;
                            List<int> listP = new List<int>();
                            List<int> listL = new List<int>();
                            for (int j = 0; j < pointsRow.RowPointsCnt; j++)
                            {
                                listP.Add(BitConverter.ToUInt16(viewByte, pos));
                                pos += 2;
                            }
                            for (int j = 0; j < pointsRow.RowPointsCnt; j++)
                            {
                                listL.Add(BitConverter.ToUInt16(viewByte, pos));
                                pos += 2;
                            }
                            for (int j = 0; j < pointsRow.RowPointsCnt; j++)
                            {
                                PointInfo point = new PointInfo();
                                point.PointNum = j.ToString();
                                point.Thick = listP[j];
                                point.Position = listL[j];
                                point.Qualified = RebarForm.IsOrNotQualified(data.Type, point.Thick - data.SetThick);
                                pointsRow.PointList.Add(point);
                            }

                            // The row trailer is skipped only when it is present, and a row
                            // without one is still accepted.
                            if (viewByte[pos] == 0xC5 && viewByte[pos + 1] == 0xC5)
                            {
                                pos += 2;
                            }
                            // Rows are split by their own RowNum, not by arrival order. With
                            // Area_Id 1, RowNum 0 to 2 go to PointsRowList and 3 and above go to
                            // PointsRowListY.
                            if (pointsRow.RowNum / (data.Area_Id + 2) == 0)
                            {
                                data.PointsRowList.Add(pointsRow);
                            }
                            else
                            {
                                data.PointsRowListY.Add(pointsRow);
                            }
                        }
                        else
                        {
                            // A missing row marker ends the row loop early. The image is still
                            // added with the rows read so far, and scanning resumes at that byte.
                            break;
                        }
                    }
                    PublicData.listDataImage.Add(data);
                    pos1 = pos;
                }
                #endregion
                #region 测量方式
                else if (viewByte[pos1] == 0xB0 && viewByte[pos1 + 1] == 0x01 && pos1 < 10)
                {
                    // Measurement-mode block, accepted only when its 0xB0 0x01 marker starts
                    // within the first 10 bytes of the frame. It holds a 4-byte number, a 4-byte
                    // record count, a 0xB0 0x02 marker and then that many records. Each record
                    // starts with a point count, an end position and a type byte from 0 to 5.
                    pos = pos1 + 2;
                    int no = BitConverter.ToInt32(viewByte, pos);
                    pos += 4;
                    // pointsCount is the number of records in the block, not the number of points.
                    int pointsCount = BitConverter.ToInt32(viewByte, pos);
                    pos += 4;
                    if (viewByte[pos] == 0xB0 && viewByte[pos + 1] == 0x02)
                    {
                        pos += 2;
                        // Each pass decodes one record. A type outside 0 to 5 reads only the
                        // 5-byte lead, and the bytes after it are taken as the next record.
                        for (int i = 0; i < pointsCount; i++)
                        {
                            // These locals hold the lead values. The FinalPosition stored on each
                            // record is read again further inside the record.
                            int PointsCnt = BitConverter.ToUInt16(viewByte, pos);
                            pos += 2;
                            int FinalPosition = BitConverter.ToUInt16(viewByte, pos);
                            pos += 2;
                            ushort type = viewByte[pos];
                            pos++;
                            // 厚度测试
                            if (type == 0)
                            {
                                // Thickness test: 25 bytes after the 5-byte lead, then PointsCnt
                                // thickness values with no positions.
                                DataThick data = new DataThick();
                                data.PointList = new List<PointInfo>();
                                data.PointsCnt = PointsCnt;
                                data.ScanType = "厚度测试";
                                // 构件类型 0--板   1--梁
                                ushort componentType = viewByte[pos];
                                pos++;
                                if (componentType == 0)
                                    data.Type = "板";
                                else if (componentType == 1)
                                    data.Type = "梁";
                                // 属性
                                data.Description = "楼号:" + viewByte[pos++] + " 楼层:" + viewByte[pos++];
                                // 构件名称
                                string nameStr = Encoding.UTF8.GetString(viewByte, pos, 4);
                                // The description above reads its two bytes left to right, as C#
                                // evaluates operands, so the building byte comes before the floor
                                // byte: values 3 and 12 give 楼号:3 楼层:12.
                                pos += 4;
                                // 设定直径
                                ushort[] diam = new ushort[15] { 6, 8, 10, 12, 14, 16, 18, 20, 22, 25, 28, 32, 36, 40, 50 };
                                ushort diamIndex = viewByte[pos];
                                pos++;
                                data.SetDiam = diam[diamIndex];
                                // 设定保护层厚度    精度--1mm
                                diamIndex = viewByte[pos];
                                pos++;
                                ushort TestTime = BitConverter.ToUInt16(viewByte, pos);
                                pos += 2;
                                data.TestDate = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(BitConverter.ToUInt32(viewByte, pos)).ToString();
                                pos += 4;
                                // 构件编号
                                ushort nameIndex = BitConverter.ToUInt16(viewByte, pos);
                                pos += 2;
                                // Names in measurement mode keep four decoded characters, not two,
                                // plus the four-digit index. Substring(0, 4) throws if the 4 name
                                // bytes decode to fewer than four characters, as multi-byte UTF-8
                                // text does.
                                data.Name = nameStr.Substring(0, 4) + nameIndex.ToString("0000");
                                // 设定采样深度
                                ushort depIndex = viewByte[pos];
                                pos++;
                                ushort thickIndex = viewByte[pos];
                                pos++;
                                // 设定保护层厚度
                                data.SetThick = viewByte[pos];
                                pos++;
                                // 路数
                                ushort viaType = viewByte[pos];
                                pos++;
                                // 扫描终止位置
                                data.FinalPosition = BitConverter.ToUInt16(viewByte, pos);
                                pos += 2;
                                // 扫描终止时间
                                int wasteTime = BitConverter.ToUInt16(viewByte, pos);
                                pos += 2;
                                List<int> listP = new List<int>();
                                // Here PointsCnt counts thickness values directly, so 10 gives 10
                                // points numbered 0 to 9.
                                for (int j = 0; j < data.PointsCnt; j++)
                                {
                                    listP.Add(BitConverter.ToUInt16(viewByte, pos));
                                    pos += 2;
                                }
                                for (int j = 0; j < data.PointsCnt; j++)
                                {
                                    PointInfo point = new PointInfo();
                                    point.PointNum = j.ToString();
                                    point.Thick = listP[j];
                                    point.Qualified = RebarForm.IsOrNotQualified(data.Type, point.Thick - data.SetThick);
                                    data.PointList.Add(point);
                                }
                                PublicData.listDataThick.Add(data);
                                // pos1 follows the end of the latest record, so once the record
                                // loop ends the outer scan resumes after the whole block.
                                pos1 = pos;
                            }
                            // 直径测试
                            else if (type == 1)
                            {
                                // Diameter test: the same 25-byte layout after the lead as the
                                // thickness test, then PointsCnt / 2 interleaved pairs.
                                DataDiam data = new DataDiam();
                                data.PointList = new List<PointInfo>();
                                data.PointsCnt = PointsCnt;
                                data.ScanType = "直径测试";
                                // 构件类型 0--板   1--梁
                                ushort componentType = viewByte[pos];
                                pos++;
                                if (componentType == 0)
                                    data.Type = "板";
                                else if (componentType == 1)
                                    data.Type = "梁";
                                // 属性
                                data.Description = "楼号:" + viewByte[pos++] + " 楼层:" + viewByte[pos++];
                                // 构件名称
                                string nameStr = Encoding.UTF8.GetString(viewByte, pos, 4);
                                pos += 4;
                                // 设定直径
                                ushort[] diam = new ushort[15] { 6, 8, 10, 12, 14, 16, 18, 20, 22, 25, 28, 32, 36, 40, 50 };
                                ushort diamIndex = viewByte[pos];
                                pos++;
                                data.SetDiam = diam[diamIndex];
                                // 设定保护层厚度    精度--1mm
                                diamIndex = viewByte[pos];
                                pos++;
                                ushort TestTime = BitConverter.ToUInt16(viewByte, pos);
                                pos += 2;
                                data.TestDate = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(BitConverter.ToUInt32(viewByte, pos)).ToString();
                                pos += 4;
                                // 构件编号
                                ushort nameIndex = BitConverter.ToUInt16(viewByte, pos);
                                pos += 2;
                                data.Name = nameStr.Substring(0, 4) + nameIndex.ToString("0000");
                                // 设定采样深度
                                ushort depIndex = viewByte[pos];
                                pos++;
                                ushort thickIndex = viewByte[pos];
                                pos++;
                                // 设定保护层厚度
                                data.SetThick = viewByte[pos];
                                pos++;
                                // 路数
                                ushort viaType = viewByte[pos];
                                pos++;
                                // 扫描终止位置
                                data.FinalPosition = BitConverter.ToUInt16(viewByte, pos);
                                pos += 2;
                                // 扫描终止时间
                                int wasteTime = BitConverter.ToUInt16(viewByte, pos);
                                pos += 2;
                                List<int> listP = new List<int>();
                                List<int> listL = new List<int>();
                                // In each pair the first value goes to listP and the second to
                                // listL. When points are built, the first value becomes Position
                                // and the second becomes Thick.
                                for (int j = 0; j < data.PointsCnt / 2; j++)
                                {
                                    listP.Add(BitConverter.ToUInt16(viewByte, pos));
                                    pos += 2;
                                    listL.Add(BitConverter.ToUInt16(viewByte, pos));
                                    pos += 2;
                                }
                                for (int j = 0; j < data.PointsCnt / 2; j++)
                                {
                                    PointInfo point = new PointInfo();
                                    point.PointNum = j.ToString();
                                    point.Thick = listL[j];
                                    point.Position = listP[j];
                                    point.Qualified = RebarForm.IsOrNotQualified(data.Type, point.Thick - data.SetThick);
                                    data.PointList.Add(point);
                                }
                                PublicData.listDataDiam.Add(data);
                                pos1 = pos;
                            }
                            // 单线测试
                            else if (type == 2)
                            {
                                // Single-line test: the same header as the thickness test, then
                                // PointsCnt / 2 values for listP followed by PointsCnt / 2 values
                                // for listL.
                                DataLine data = new DataLine();
                                data.PointList = new List<PointInfo>();
                                data.PointsCnt = PointsCnt;
                                data.ScanType = "单线测试";
                                // 构件类型 0--板   1--梁
                                ushort componentType = viewByte[pos];
                                pos++;
                                if (componentType == 0)
                                    data.Type = "板";
                                else if (componentType == 1)
                                    data.Type = "梁";
                                // 属性
                                data.Description = "楼号:" + viewByte[pos++] + " 楼层:" + viewByte[pos++];
                                // 构件名称
                                string nameStr = Encoding.UTF8.GetString(viewByte, pos, 4);
                                pos += 4;
                                // 设定直径
                                ushort[] diam = new ushort[15] { 6, 8, 10, 12, 14, 16, 18, 20, 22, 25, 28, 32, 36, 40, 50 };
                                ushort diamIndex = viewByte[pos];
                                pos++;
                                data.SetDiam = diam[diamIndex];
                                // 设定保护层厚度    精度--1mm
                                diamIndex = viewByte[pos];
                                pos++;
                                ushort TestTime = BitConverter.ToUInt16(viewByte, pos);
                                pos += 2;
                                data.TestDate = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(BitConverter.ToUInt32(viewByte, pos)).ToString();
                                pos += 4;
                                // 构件编号
                                ushort nameIndex = BitConverter.ToUInt16(viewByte, pos);
                                pos += 2;
                                data.Name = nameStr.Substring(0, 4) + nameIndex.ToString("0000");
                                // 设定采样深度
                                ushort depIndex = viewByte[pos];
                                pos++;
                                ushort thickIndex = viewByte[pos];
                                pos++;
                                // 设定保护层厚度
                                data.SetThick = viewByte[pos];
                                pos++;
                                // 路数
                                ushort viaType = viewByte[pos];
                                pos++;
                                // 扫描终止位置
                                data.FinalPosition = BitConverter.ToUInt16(viewByte, pos);
                                pos += 2;
                                // 扫描终止时间
                                int wasteTime = BitConverter.ToUInt16(viewByte, pos);
                                pos += 2;
                                List<int> listP = new List<int>();
                                List<int> listL = new List<int>();
                                for (int j = 0; j < data.PointsCnt / 2; j++)
                                {
                                    listP.Add(BitConverter.ToUInt16(viewByte, pos));
                                    pos += 2;
                                }
                                for (int j = 0; j < data.PointsCnt / 2; j++)
                                {
                                    listL.Add(BitConverter.ToUInt16(viewByte, pos));
                                    pos += 2;
                                }
                                // Pair 0 is read but not turned into a point, so numbering starts
                                // at 1: PointsCnt 10 gives 5 pairs and points 1 to 4.
                                for (int j = 1; j < data.PointsCnt / 2; j++)
                                {
                                    PointInfo point = new PointInfo();
                                    point.PointNum = j.ToString();
                                    point.Thick = listP[j];
                                    point.Position = listL[j];
                                    point.Qualified = RebarForm.IsOrNotQualified(data.Type, point.Thick - data.SetThick);
                                    data.PointList.Add(point);
                                }
                                PublicData.listDataLine.Add(data);
                                pos1 = pos;
                            }
                            // 网格测试
                            else if (type == 3)
                            {
                                // Grid test: a 25-byte header after the lead that adds a second
                                // diameter, set thickness and end position. PointsCnt values
                                // follow, alternating thickness and position.
                                DataGridC data = new DataGridC();
                                data.PointList = new List<PointInfo>();
                                data.PointListY = new List<PointInfo>();
                                data.PointsCnt = PointsCnt;
                                data.ScanType = "网格扫描";
                                // 构件类型 0--板   1--梁
                                ushort componentType = viewByte[pos];
                                pos++;
                                if (componentType == 0)
                                    data.Type = "板";
                                else if (componentType == 1)
                                    data.Type = "梁";
                                // 属性
                                data.Description = "楼号:" + viewByte[pos++] + " 楼层:" + viewByte[pos++];
                                // 构件名称
                                string nameStr = Encoding.UTF8.GetString(viewByte, pos, 4);
                                pos += 4;
                                // 设定直径
                                ushort[] diam = new ushort[15] { 6, 8, 10, 12, 14, 16, 18, 20, 22, 25, 28, 32, 36, 40, 50 };
                                ushort diamIndex = viewByte[pos];
                                pos++;
                                data.SetDiam = diam[diamIndex];
                                // 设定直径
                                diamIndex = viewByte[pos];
                                pos++;
                                data.SetDiamY = diam[diamIndex];
                                // 设定保护层厚度    精度--1mm
                                ushort TestTime = BitConverter.ToUInt16(viewByte, pos);
                                pos += 2;
                                data.TestDate = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(BitConverter.ToUInt32(viewByte, pos)).ToString();
                                pos += 4;
                                // 构件编号
                                ushort nameIndex = BitConverter.ToUInt16(viewByte, pos);
                                pos += 2;
                                data.Name = nameStr.Substring(0, 4) + nameIndex.ToString("0000");
                                // 设定采样深度
                                ushort depIndex = viewByte[pos];
                                pos++;
                                ushort thickIndex = viewByte[pos];
                                pos++;
                                // 设定保护层厚度
                                data.SetThick = viewByte[pos];
                                pos++;
                                // 设定保护层厚度
                                data.SetThickY = viewByte[pos];
                                pos++;
                                // 扫描终止位置
                                data.FinalPosition = BitConverter.ToUInt16(viewByte, pos);
                                pos += 2;
                                // 扫描终止位置 Y
                                data.FinalPositionY = BitConverter.ToUInt16(viewByte, pos);
                                pos += 2;
                                List<int> listP = new List<int>();
                                List<int> listL = new List<int>();
                                // Even indexes go to listP and odd ones to listL, so PointsCnt 20
                                // gives 10 of each.
                                for (int j = 0; j < data.PointsCnt; j++)
                                {
                                    if (j % 2 == 0)
                                    {
                                        listP.Add(BitConverter.ToUInt16(viewByte, pos));
                                        pos += 2;
                                    }
                                    else
                                    {
                                        listL.Add(BitConverter.ToUInt16(viewByte, pos));
                                        pos += 2;
                                    }
                                }
                                // PointsCnt now counts pairs. The first pair whose values are
                                // both 0 splits the list. Pairs before it belong to the first
                                // direction and pairs after it to the second. Setting PointsCnt to
                                // j also ends this loop, because j + 1 < j can no longer hold.
                                // With PointsCnt 20 (10 pairs) and a zero pair at j = 4, PointsCnt
                                // becomes 4 and PointsCntY becomes 6. With no zero pair, every
                                // pair after pair 0 is an X point and PointsCntY stays 0.
                                data.PointsCnt = data.PointsCnt / 2;
                                for (int j = 1; j < data.PointsCnt; j++)
                                {
                                    if (listP[j] == 0 && listL[j] == 0)
                                    {
                                        data.PointsCntY = (data.PointsCnt - j);
                                        data.PointsCnt = j;
                                    }
                                }
                                // Pair 0 is skipped here too, so X points are numbered from 1.
                                for (int j = 1; j < data.PointsCnt; j++)
                                {
                                    PointInfo point = new PointInfo();
                                    point.PointNum = j.ToString();
                                    point.Thick = listP[j];
                                    point.Position = listL[j];
                                    point.Qualified = RebarForm.IsOrNotQualified(data.Type, point.Thick - data.SetThick);
                                    data.PointList.Add(point);
                                }
                                // Continuing the example, Y points come from pairs 5 to 9,
                                // skipping the zero pair at 4, and are numbered 1 to 5.
                                for (int j = data.PointsCnt + 1; j < data.PointsCnt + data.PointsCntY; j++)
                                {
                                    PointInfo point = new PointInfo();
                                    point.PointNum = (j - data.PointsCnt).ToString();
                                    point.Thick = listP[j];
                                    point.Position = listL[j];
                                    point.Qualified = RebarForm.IsOrNotQualified(data.Type, point.Thick - data.SetThick);
                                    data.PointListY.Add(point);
                                }
                                PublicData.listDataGridC.Add(data);
                                pos1 = pos;
                            }
                            //剖面测试
                            else if (type == 4)
                            {
                                // Profile test: the same layout as the single-line test, except
                                // that the byte after SetThick is read as threshold. Points are
                                // built the same way, from pair 1 on.
                                DataProfileC data = new DataProfileC();
                                data.PointList = new List<PointInfo>();
                                data.PointsCnt = PointsCnt;
                                data.ScanType = "剖面扫描";
                                // 构件类型 0--板   1--梁
                                ushort componentType = viewByte[pos];
                                pos++;
                                if (componentType == 0)
                                    data.Type = "板";
                                else if (componentType == 1)
                                    data.Type = "梁";
                                // 属性
                                data.Description = "楼号:" + viewByte[pos++] + " 楼层:" + viewByte[pos++];
                                // 构件名称
                                string nameStr = Encoding.UTF8.GetString(viewByte, pos, 4);
                                pos += 4;
                                // 设定直径
                                ushort[] diam = new ushort[15] { 6, 8, 10, 12, 14, 16, 18, 20, 22, 25, 28, 32, 36, 40, 50 };
                                ushort diamIndex = viewByte[pos];
                                pos++;
                                data.SetDiam = diam[diamIndex];
                                // 设定保护层厚度    精度--1mm
                                diamIndex = viewByte[pos];
                                pos++;
                                ushort TestTime = BitConverter.ToUInt16(viewByte, pos);
                                pos += 2;
                                data.TestDate = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(BitConverter.ToUInt32(viewByte, pos)).ToString();
                                pos += 4;
                                // 构件编号
                                ushort nameIndex = BitConverter.ToUInt16(viewByte, pos);
                                pos += 2;
                                data.Name = nameStr.Substring(0, 4) + nameIndex.ToString("0000");
                                // 设定采样深度
                                ushort depIndex = viewByte[pos];
                                pos++;
                                ushort thickIndex = viewByte[pos];
                                pos++;
                                // 设定保护层厚度
                                data.SetThick = viewByte[pos];
                                pos++;
                                // 设定保护层厚度
                                ushort threshold = viewByte[pos];
                                pos++;
                                // 扫描终止位置
                                data.FinalPosition = BitConverter.ToUInt16(viewByte, pos);
                                pos += 2;
                                // 扫描终止时间
                                int wasteTime = BitConverter.ToUInt16(viewByte, pos);
                                pos += 2;
                                List<int> listP = new List<int>();
                                List<int> listL = new List<int>();
                                for (int j = 0; j < data.PointsCnt / 2; j++)
                                {
                                    listP.Add(BitConverter.ToUInt16(viewByte, pos));
                                    pos += 2;
                                }
                                for (int j = 0; j < data.PointsCnt / 2; j++)
                                {
                                    listL.Add(BitConverter.ToUInt16(viewByte, pos));
                                    pos += 2;
                                }
                                for (int j = 1; j < data.PointsCnt / 2; j++)
                                {
                                    PointInfo point = new PointInfo();
                                    point.PointNum = j.ToString();
                                    point.Thick = listP[j];
                                    point.Position = listL[j];
                                    point.Qualified = RebarForm.IsOrNotQualified(data.Type, point.Thick - data.SetThick);
                                    data.PointList.Add(point);
                                }
                                PublicData.listDataProfileC.Add(data);
                                pos1 = pos;
                            }
                            // 平面测试
                            else if (type == 5)
                            {
                                // Plane test: a 29-byte header after the lead with two diameters,
                                // a range byte, two set thicknesses, two end positions, elapsed
                                // time and a second-direction count. Rows of variable length
                                // follow until PointsCnt values are used up.
                                DataPlane data = new DataPlane();
                                data.PointList = new List<PointInfo>();
                                data.PointListY = new List<PointInfo>();
                                data.PointsRowList = new List<PointsRowImage>();
                                data.PointsRowListY = new List<PointsRowImage>();
                                data.PointsCnt = PointsCnt;
                                data.ScanType = "平面测试";
                                // 构件类型 0--板   1--梁
                                ushort componentType = viewByte[pos];
                                pos++;
                                if (componentType == 0)
                                    data.Type = "板";
                                else if (componentType == 1)
                                    data.Type = "梁";
                                // 属性
                                data.Description = "楼号:" + viewByte[pos++] + " 楼层:" + viewByte[pos++];
                                // 构件名称
                                string nameStr = Encoding.UTF8.GetString(viewByte, pos, 4);
                                pos += 4;
                                // 设定直径
                                ushort[] diam = new ushort[15] { 6, 8, 10, 12, 14, 16, 18, 20, 22, 25, 28, 32, 36, 40, 50 };
                                ushort diamIndex = viewByte[pos];
                                pos++;
                                data.SetDiam = diam[diamIndex];
                                // 设定直径
                                diamIndex = viewByte[pos];
                                pos++;
                                data.SetDiamY = diam[diamIndex];
                                // 设定保护层厚度    精度--1mm
                                ushort TestTime = BitConverter.ToUInt16(viewByte, pos);
                                pos += 2;
                                data.TestDate = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(BitConverter.ToUInt32(viewByte, pos)).ToString();
                                pos += 4;
                                // 构件编号
                                ushort nameIndex = BitConverter.ToUInt16(viewByte, pos);
                                pos += 2;
                                data.Name = nameStr.Substring(0, 4) + nameIndex.ToString("0000");
                                // 检测范围
                                data.Area_Id = viewByte[pos] - 2;
                                pos++;
                                // Area_Id is the range byte minus 2, so RowsCnt is twice the range
                                // byte: a byte of 3 gives Area_Id 1 and RowsCnt 6. RowsCnt does
                                // not end the row loop below.
                                data.RowsCnt = (data.Area_Id + 2) * 2;
                                ushort thickIndex = viewByte[pos];
                                pos++;
                                // 设定保护层厚度
                                data.SetThick = viewByte[pos];
                                pos++;
                                // 设定保护层厚度
                                data.SetThickY = viewByte[pos];
                                pos++;
                                // 扫描终止位置
                                data.FinalPosition = BitConverter.ToUInt16(viewByte, pos);
                                pos += 2;
                                // 扫描终止位置2
                                data.FinalPositionY = BitConverter.ToUInt16(viewByte, pos);
                                pos += 2;
                                // 扫描终止时间
                                ushort wasteTime = BitConverter.ToUInt16(viewByte, pos);
                                pos += 2;
                                // 水平数据量
                                ushort PointCntY = BitConverter.ToUInt16(viewByte, pos);
                                pos += 2;
                                ushort RowNum = 0;
                                // j counts the 16-bit values used up, starting from 2. Each row
                                // adds 2 per point pair inside the inner loop, plus 1 from this
                                // loop's own increment for its count word. With PointsCnt 9 and
                                // one 3-point row, j goes 2, then 8, then 9, and the loop ends.
                                for (int j = 2; j < data.PointsCnt; j++)
                                {
                                    PointsRowImage pointsRow = new PointsRowImage();
                                    pointsRow.PointList = new List<PointInfo>();
                                    pointsRow.RowNum = RowNum;
                                    // Every row stores the block's second-direction count as
                                    // RowfinalPos, not a per-row end position.
                                    pointsRow.RowfinalPos = PointCntY;
                                    pointsRow.RowPointsCnt = BitConverter.ToUInt16(viewByte, pos);
                                    pos += 2;
                                    List<int> listP = new List<int>();
                                    List<int> listL = new List<int>();
                                    // Within a row, each pair gives the position first and then
                                    // the thickness, the reverse of the image record's layout.
                                    for (int j2 = 0; j2 < pointsRow.RowPointsCnt; j2++)
                                    {
                                        j++;
                                        listL.Add(BitConverter.ToUInt16(viewByte, pos));
                                        pos += 2;
                                        j++;
                                        listP.Add(BitConverter.ToUInt16(viewByte, pos));
                                        pos += 2;
                                    }
                                    // Rows are numbered in arrival order from 0, and that number
                                    // decides which half they go to below.
                                    RowNum++;
                                    for (int j2 = 0; j2 < pointsRow.RowPointsCnt; j2++)
                                    {
                                        PointInfo point = new PointInfo();
                                        point.PointNum = j2.ToString();
                                        point.Thick = listP[j2];
                                        point.Position = listL[j2];
                                        point.Qualified = RebarForm.IsOrNotQualified(data.Type, point.Thick - data.SetThick);
                                        pointsRow.PointList.Add(point);
                                    }
                                    // The same split as the image record: with a range byte of 3,
                                    // rows 0 to 2 form PointsRowList and the rest form
                                    // PointsRowListY.
                                    if (pointsRow.RowNum / (data.Area_Id + 2) == 0)
                                    {
                                        data.PointsRowList.Add(pointsRow);
                                    }
                                    else
                                    {
                                        data.PointsRowListY.Add(pointsRow);
                                    }
                                }
                                PublicData.listDataPlane.Add(data);
                                pos1 = pos;
                            }
                        }
                    }
                    else
                    {
                        // Without the 0xB0 0x02 marker, ConvertData returns. Lists already filled
                        // by earlier records keep their entries.
                        return;
                    }
                }
                #endregion
                else
                {
                    // An unrecognised byte, including the 0x99 0xAA trailer, is skipped one at a
                    // time.
                    pos1++;
                }
            }
        }
        /// <summary>
        /// 接收数据
        /// </summary>
        private void ReceiveDataTitle()
        {
            // Checks a buffer that should start with 0x55 0xA0 and continue in 6-byte blocks. i is
            // the length the buffer must reach, and it grows by 6 while more bytes are present.
            int i = 2;              
            while (PublicData.listByteData.Count >= i)
            {
                // A buffer of exactly 2 bytes is taken as the reply for an empty store, and the
                // form closes.
                if (PublicData.listByteData.Count == 2)
                {
                    ShowMessage("仪器中没有数据！");
                    Close();
                    return;
                }
                if (PublicData.listByteData[0] == 0x55 && PublicData.listByteData[1] == 0xA0)           // 表头接收成功
                {
                    // Trace with 8 bytes and the header: i goes from 2 to 8, the loop runs again
                    // because 8 >= 8, and the final else reports completion. With 5 bytes i
                    // becomes 8 and the while ends with no message.
                    if (PublicData.listByteData.Count > i + 2)       // 存在多余表头
                    {
                        i += 6;
                    }
                    else if (PublicData.listByteData.Count > i)
                    {
                        // The buffer holds i + 1 or i + 2 bytes: return and wait for more.
                        return;
                    }
                    else    // 表头数据校验成功
                    {
                        // Reached only when the length is exactly 2 + 6k bytes with k of at least
                        // 1, such as 8 or 14.
                        ShowMessage("数据传输完成！");
                        return;
                    }
                }
                else
                {
                    // Bytes before the header are dropped one at a time.
                    PublicData.listByteData.RemoveAt(0);
                }
            }
        }
        /// <summary>
        /// 取得串口名称
        /// </summary>
        private void SearchSerialPort()
        {
            // WMI returns the Name of every Plug and Play device, and MulGetHardwareInfo returns
            // null if the query throws.
            string[] deviceNames = MulGetHardwareInfo(HardwareEnum.Win32_PnPEntity, "Name");
            serialPortName = null;
            foreach (var name in deviceNames)
            {
                // A name must be at least 23 characters long and contain both substrings. When
                // several names match, the last one in WMI order wins, because the loop does not
                // stop early.
                if (name.Length >= 23 && name.Contains("CH340") && name.Contains("USB"))
                {
                    int start = name.LastIndexOf('(');
                    int end = name.LastIndexOf(')');
                    // Takes the text between the last '(' and the last ')': a name ending in
                    // (COM5) gives COM5.
                    serialPortName = name.Substring(start + 1, end - start - 1);
                }
            }
        }
        /// <summary>
        /// 配置并打开串口
        /// </summary>
        private void SetSerialInfo(String portName, int baudRate)
        {
            try
            {
                // Closing first lets the same SerialPort reopen with new settings, because
                // PortName cannot be changed while the port is open.
                if (serial.IsOpen) serial.Close();
                serial.PortName = portName;
                serial.BaudRate = baudRate;
                serial.Parity = Parity.None;
                serial.DataBits = 8;
                serial.StopBits = StopBits.One;
                // A threshold of 1 makes DataReceived fire as soon as any byte is waiting, so
                // ReceiveData often gets small chunks.
                serial.ReceivedBytesThreshold = 1;
                // 2000 ms applies to blocking reads. ReceiveData reads only the BytesToRead bytes,
                // which are already buffered.
                serial.ReadTimeout = 2000;
                // serial.Write(string) uses this encoding, so data\r\n in btnStartTrans_Click goes
                // out in the system's default code page.
                serial.Encoding = Encoding.Default;
                serial.Open();
            }
            catch (Exception e)
            {
                // The error is shown but not rethrown, so the caller carries on with the port
                // closed.
                MessageBox.Show(e.Message, "打开串口出错！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // 获取硬件信息
        public static string[] MulGetHardwareInfo(HardwareEnum hardType, string propKey)
        {
            // Builds the WQL text select * from plus the enum member name, and collects propKey
            // from each instance, skipping instances where it is null. Returns an empty array when
            // nothing matches and null when any step throws.
            List<string> strs = new List<string>();
            try
            {
                using (var searcher = new ManagementObjectSearcher("select * from " + hardType))
                {
                    var hardInfos = searcher.Get();
                    foreach (var hardInfo in hardInfos)
                    {
                        if (hardInfo.Properties[propKey].Value != null)
                        {
                            strs.Add(hardInfo.Properties[propKey].Value.ToString());
                        }
                    }
                    searcher.Dispose();
                }
                return strs.ToArray();
            }
            catch
            {
                return null;
            }
            finally
            {
                strs = null;
            }
        }
        // 显示信息
        public void ShowMessage(string msg)
        {
            // Invoke runs MessageBoxShow_F on the UI thread and waits until the box is closed.
            // Called from the UI thread, it runs directly.
            Invoke(new MessageBoxShow(MessageBoxShow_F), msg);
        }
        private void MessageBoxShow_F(string msg)
        {
            MessageBox.Show(msg, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #region 控件事件
        /// <summary>
        /// 退出
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer sets this button's DialogResult to Cancel, so the click also closes the
            // modal dialog. The port is closed here and again in FormClosed.
            serial.Close();
        }
        /// <summary>
        /// 传输数据
        /// </summary>
        private void btnStartTrans_Click(object sender, EventArgs e)
        {
            // This instruction stays until the first chunk arrives and ReceiveData changes the
            // text.
            labTransInfo.Text = "请操作仪器进行传输！";
            // Disabled after the first click, so ReceiveData is attached once per dialog.
            btnStartTrans.Enabled = false;
            try
            {
                // Starts from an empty shared buffer so bytes left from an earlier dialog do not
                // come before this transfer's frame.
                PublicData.listByteData.Clear();
                // Attached before the request is written, so the reply raises ReceiveData.
                this.serial.DataReceived += ReceiveData;
                Thread.Sleep(200);  // 等待串口稳定

                // 发起数据传输
                serial.Write("data\r\n");
            }
            catch (Exception ex)
            {
                serial.Close();
                // Write throws on a port that failed to open, and the dialog then closes.
                Close();
            }
        }

        #endregion

        private void DataTransfer_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing here covers every exit, including the Close called from Load and the OK path
            // after decoding.
            serial.Close();
        }
    }
}

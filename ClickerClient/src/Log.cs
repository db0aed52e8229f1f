using UnityEngine;
using System;
using System.Diagnostics;
using System.Text;
using System.IO;
using System.Collections.Generic;
using Debug = UnityEngine.Debug;

/// <summary>
/// File stream wrapper.
/// </summary>
public class Log : MonoBehaviour {
	public class LogRecord {
		public string text;
		public StackTrace trace;
		public LogMask mask;
	}
	
	private int blockSize = 65536;
	//размер лог-файла
	private int maxFileSize = 5242880; //5 МБ
	//выводить ли логи в консоль
	public bool isWriteToConsole = true;
	//записывать ли в файл
	public bool isWriteToFile = true;
	//включать в логи стек трейс
	public bool isEnableStackTrace = false;
	//отображать в логах в редакторе
	public bool isLogRecordsInEditor = true; 
	//отображать всегда если есть критическая ошибка
	public bool isAlwaysWriteError = true; 
	//запись на диск каждого лога
	public bool isFlushToDisc = false; 
	
	//лог последних действий
	public List<LogRecord> log_records = new List<LogRecord> ();
	
	/// <summary>
	/// Если указать эту маску - в консоль будут выводиться только те сообщения, которые совпадут с указанными масками.
	/// Таким образом, для вывода только определённых сообщений нужно будет указать их маску. Правда на консоли нужно как минимум указать TPRelease
	/// </summary>
	public List<LogMask> consoleMasks;
	/// <summary>
	/// Если указать эту маску - в файл будут записаны только те сообщения, которые совпадут с указанными масками.
	/// Таким образом, для записи только определённых сообщений нужно будет указать их маску. Правда в файле, нужно как минимум указать TPRelease
	/// </summary>
	public List<LogMask> fileMasks;
	
	private FileStream fs;
	private int currentFileSize;
	public static Log Instance = null;
	private string logspath;
	
	private LogMask consoleMask;
	private LogMask fileMask;
	
	private static char[] hex = new []{'0','1','2','3','4','5','6','7','8','9','a','b','c','d','e','f'};
	
	#region служебные функции
	/// <summary>
	/// Инциализация
	/// </summary>
	private void Init() {
		//назначаем инстанс
		Instance = this;
		
		// Log files go in a logs folder under the application domain's base directory.
		logspath = AppDomain.CurrentDomain.BaseDirectory + "logs/";
		
		//старт нового лог-файла
		Open();
		
		//проставляем маску консоли
		consoleMask = LogMask.None;
		fileMask = LogMask.None;
		
		// An empty list means no filtering (All). Otherwise the listed masks are OR-ed together.
		if (consoleMasks.Count > 0) {
			foreach (var mask in consoleMasks) {
				consoleMask = consoleMask | mask;
			}
		} else {
			consoleMask = LogMask.All;
		}
		
		if (fileMasks.Count > 0) {
			foreach (var mask in fileMasks) {
				fileMask = fileMask | mask;
			}
		} else {
			fileMask = LogMask.All;
		}
	}
	
	private static void CreateLogIfNotExists() {
	}
	#endregion
	#region стандартные функции MonoBehavior
	/// <summary>
	/// функция awake должна выполняться первой в progManager, соответственно инциализация данного класса раьотает первой.
	/// </summary>
	private void Awake() {
		// Init runs in Awake so that Instance and the masks are ready before other objects log
		// from Start.
		Init();
	}
	
	/// <summary>
	/// Деструктор
	/// </summary>
	private void OnDestroy() {
		Close();
	}
	#endregion
	#region функции представления логов в файле и в консоли
	/// <summary>
	/// добавить строку ворнинга в файл
	/// </summary>
	/// <param name='str'>
	/// Str.
	/// </param>
	/// <param name='mask'>
	/// Mask.
	/// </param>
	/// <param name='p'>
	/// P.
	/// </param>
	public static void AddWarning(object str, LogMask mask, params object[] p){ 
		CreateLogIfNotExists();
		// Messages sent through the static entry points are dropped without notice until Init has
		// set Instance.
		if (Instance != null) {
			Instance.AddString(str.ToString(), LogType.Warning, mask, p);
		}
	}
	
	/// <summary>
	/// // перегрузка функции
	/// </summary>
	/// <param name='str'>
	/// Str.
	/// </param>
	/// <param name='mask'>
	/// Mask.
	/// </param>
	public static void AddWarning(object str, LogMask mask) {
		// A null params array reaches AddString as p == null, which counts as no arguments.
		AddWarning(str, mask, null);
	}
	
	/// <summary>
	/// // перегрузка функции
	/// </summary>
	/// <param name='str'>
	/// Str.
	/// </param>
	/// <param name='p'>
	/// P.
	/// </param>
	public static void AddWarning(object str, params object[] p) { 
		AddWarning(str, LogMask.Default, p);
	}
	
	/// <summary>
	/// // перегрузка функции
	/// </summary>
	/// <param name='str'>
	/// Str.
	/// </param>
	public static void AddWarning(object str) {
		AddWarning(str, LogMask.Default, null);
	}
	
	/// <summary>
	/// Добавить строку в файл с маской критической ошибки. Подсветка в открываемом текстовике будет соответствующей и в UNITY будет выполнена функция Debug.LogError(str).
	/// </summary>
	/// <param name="str">строка для записи в файл</param>
	/// <param name="mask">маска лога</param>
	public static void AddError(object str, LogMask mask, params object[] p) { 
		CreateLogIfNotExists();
		if (Instance != null) {
			Instance.AddString(str.ToString(), LogType.Error, mask, p);
		}
	}

	public static void AddError(object str, LogMask mask) {
		 AddError(str, mask, null);
	}
	
	public static void AddError(object str, params object[] p) { 
		AddError(str, LogMask.Default, p);
	}
	
	public static void AddError(object str) {
		AddError(str, LogMask.Default, null);
	}
	
	/// <summary>
	/// Добавить строку в файл. Подсветка в открываемом текстовике будет стандартной и в UNITY будет выполнена функция Debug.Log(str).
	/// </summary>
	/// <param name="str">строка для записи в файл</param>
	/// <param name="mask">маска лога</param>
	public static void Add(object str, LogMask mask, params object[] p)	{ 
		CreateLogIfNotExists();
		if (Instance != null) {
			Instance.AddString(str.ToString(), LogType.Log, mask, p);
		}
	}
	
	public static void Add(object str, LogMask mask) {
		 Add(str, mask, null);
	}
	
	public static void Add(object str, params object[] p) { 
		Add(str, LogMask.Default, p);
	}
	
	public static void Add(object str) {
		Add(str, LogMask.Default, null);
	}
	
	public static void AddBinary(string str, byte[] data) {
		CreateLogIfNotExists();
		if (Instance != null) {
			Instance.AddString(str + BinFormat(data), LogType.Log, LogMask.Default);
		}
	}
	
	/// <summary>
	/// добавить строку в файл лога
	/// </summary>
	/// <param name="str"></param>
	/// <param name="mask"></param>
	public void AddString(string str, LogType logType, LogMask mask, params object[] p) {
		try {
			// Formatting runs only when arguments are given, so text containing braces and no
			// arguments is logged as is. If the format string is bad, the unformatted text is
			// still logged.
			if (p != null && p.Length > 0) {
				str = string.Format(str, p);
			}
		} catch (Exception ex) {
			if (Debug.isDebugBuild) {
				UnityEngine.Debug.LogWarning("Error in Format string: " + ex.Message);
			}
		}

		// The timestamp goes on before both file and console output, e.g. "9:05:03:042".
		str = DateTime.Now.ToString("H:mm:ss:fff") + " " + str;
		if (isWriteToFile && fs != null && Utils.FlagsHelper.IsSet<LogMask>(fileMask, mask)) {
			string fileText = str;
			if (isEnableStackTrace) {
				fileText += System.Environment.NewLine + System.Environment.StackTrace + System.Environment.NewLine;
			}
			byte[] data = Encoding.UTF8.GetBytes(fileText + System.Environment.NewLine);
			fs.Write(data, 0, data.Length);
			if (isFlushToDisc) {
				fs.Flush();
			}
			currentFileSize += data.Length;
			
			// Rotation is checked only after a write, so a file can end up larger than maxFileSize
			// by up to one record. currentFileSize counts UTF-8 bytes written to the current file,
			// and Open resets it to 0.
			if (currentFileSize > maxFileSize) {
				Open();
			}
		}
		
		// Errors reach the console even when consoleMask filters out their mask, as long as
		// isAlwaysWriteError is set.
		if ((isAlwaysWriteError && logType == LogType.Error) || (isWriteToConsole && Utils.FlagsHelper.IsSet<LogMask>(consoleMask, mask))) {
			if (logType == LogType.Log) {
				UnityEngine.Debug.Log(str);
			} else if (logType == LogType.Warning) {
				UnityEngine.Debug.LogWarning(str);
			} else if (logType == LogType.Error) {
				UnityEngine.Debug.LogError(str);
			}
		}
	}
	#endregion
	/// <summary>
	/// Открывает новый файл для вывода логов в папке logspath
	/// </summary>
	public void Open() {
		// Open and Close do nothing when file output is off, so fs stays null and file writes are
		// skipped.
		if (!isWriteToFile) {
			return;
		}
		
		if (fs != null) {
			Close();
		}
		
		currentFileSize = 0;
		// The name has one-second resolution. A second Open within the same second reuses the
		// name, and FileMode.Create truncates that file.
		string time = DateTime.Now.ToString("MM.dd.yy H-mm-ss");
		string path = logspath + time + ".log";
		
		try {
			if (!Directory.Exists(logspath)) {
				Directory.CreateDirectory(logspath);
			}
			// FileShare.Read lets other processes read the log while it is open. Writes may sit in
			// the blockSize (64 KB) buffer until flushed unless isFlushToDisc is set.
			fs = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Read, blockSize);
		} catch (Exception e) {
			UnityEngine.Debug.LogError("Error on create log file! Message: " + e.Message + " StackTrace: " + e.StackTrace);
		}
	}
	
	/// <summary>
	/// Close this instance.
	/// </summary>
	public void Close() {
		if (!isWriteToFile) {
			return;
		}
		
		if (fs != null) {
			fs.Flush();
			fs.Close();
			fs = null;
		}
	}
	
	/// <summary>
	/// Bins the format.
	/// </summary>
	/// <returns>
	/// The format.
	/// </returns>
	/// <param name='data'>
	/// Data.
	/// </param>
	public static string BinFormat(byte[] data) {
		// Each output line covers 16 bytes: hex pairs, then '|', then each byte as a character
		// plus a space, or ". " if not printable. For example, 0x41 gives "41" and "A ".
		int i = 0;
		
		StringBuilder sb = new StringBuilder();
		StringBuilder sbHex = new StringBuilder();
		StringBuilder sbTxt = new StringBuilder();
		
		foreach(byte b in data) {
			i = i + 1;
			
			//строка bin => HEX
			sbHex.Append(hex[(b & 0xF0) >> 4].ToString() + hex[b & 0x0F].ToString());
			
			// 32..126 is the printable ASCII range.
			if (b > 31 && b < 127) {
				sbTxt.Append((char)b);
				sbTxt.Append(' ');
			} else {
				sbTxt.Append(". ");
			}
			
			bool isLastByte = (i >= data.Length);
			
			int column = i % 16;
			if (column == 0 || isLastByte) {
				if (isLastByte && column != 0) {
					for (int j = column; j < 16; j++) {
						sbTxt.Append(".. ");
					}
				}
				
				sb.Append(sbHex);
				sb.Append('|');
				sb.Append(sbTxt);
				sb.Append(System.Environment.NewLine);
				
				//очищаем для следующих 16ти раз
				sbHex.Length = 0;
				sbTxt.Length = 0;
			}
		}
		return sb.ToString();
	}
}

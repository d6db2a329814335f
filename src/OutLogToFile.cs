/*
 * Mirrors every Unity log message into a text file under persistent data. Create adds one
 * GameObject that persists across scene loads. Start replaces the previous file and subscribes to
 * the log event, and OnDestroy unsubscribes before closing the writer.
 */
using UnityEngine;
using System.IO;
using System;
using System.Text;


public class OutLogToFile : MonoBehaviour
{
    FileInfo fileInfo;
    StreamWriter m_writer;
    UTF8Encoding encoding;
    private static OutLogToFile _inst;

    public static void Create()
    {
        if (!_inst)
        {
            GameObject obj = new GameObject("outLog");
            _inst = obj.AddComponent<OutLogToFile>();
            UnityEngine.Object.DontDestroyOnLoad(obj);
        }
    }

    void Start()
    {
        string logPath = Application.persistentDataPath + "/common/outLog";
        if (!Directory.Exists(logPath))
        {
            Directory.CreateDirectory(logPath);
        }
        logPath = logPath + "/outLog.txt";
        if (File.Exists(logPath))
        {
            File.Delete(logPath);
        }

        // The writer buffers its output, so entries reach the file as the buffer fills or when the
        // writer is closed in OnDestroy.
        m_writer = new StreamWriter(logPath, false, Encoding.UTF8);
        // The threaded log event can fire from any thread, so every write locks on the writer.
        Application.logMessageReceivedThreaded += LogCallback;
    }
    void LogCallback(string condition, string stackTrace, LogType type)
    {
        string info = DateTime.Now + ":" + type + ": " + "\r\n" + "condition: " + condition + "\r\n" + "stackTrace: " + stackTrace + "\r\n" + "--------------------------------------" + "\r\n";
        lock (m_writer)
            m_writer.Write(info);
    }
    void Stop()
    {


    }

    //本脚本被销毁，输出log  
    void OnDestroy()
    {
        // Unsubscribing first stops callbacks from writing into a closed writer.
        Application.logMessageReceivedThreaded -= LogCallback;
        if (m_writer != null)
        {
            lock (m_writer)
            {
                m_writer.Close();
                m_writer.Dispose();
            }
        }
    }
}

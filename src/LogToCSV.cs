/*
 * Writes text to files under a directory, appending by default; LogStep records one game step as a
 * CSV line in step.csv under persistent data.
 */
using System.IO;
using System;
using System.Text;
using UnityEngine;

public static class LogToCSV
{
    public static void Export(string dic, string fileName, string fileType,string info, bool append = true){
        try
        {
            using (StreamWriter sw = new StreamWriter( dic + "/" + fileName + "." + fileType, append, Encoding.UTF8))
            {
                sw.Write(info);
                sw.Close();
            }
        }
        catch (Exception)
        {
            
            // If the first write throws for any reason, the text goes to a sibling file whose name
            // gets the current hour and minute, such as step-14-05.csv; a failure here propagates
            // to the caller.
            string curfilenames = fileName + System.DateTime.Now.ToString("-HH-mm");
            string path = dic + "/" + curfilenames + "." + fileType;
            if (!File.Exists(path)) //文件不存在，创建文件
            {
                File.Create(path).Dispose();
            }
            
            using (StreamWriter sw = new StreamWriter( path, append, Encoding.UTF8))
            {
                sw.Write(info);
                sw.Close();
            }

        }
    }
    public static void LogStep(
        int lvId,
        int lvIndex,
        int posX, int posY, 
        bool markMine,
        int propId,
        int stepScore, int totalScore, int heart
    ){
        // Values are joined with commas, with no quoting and no header, and the bool is written as
        // True or False.
        string row = string.Join(",", lvId, lvIndex, posX, posY, markMine, propId, stepScore, totalScore, heart);
        Export(Application.persistentDataPath, "step", "csv", row + "\n");
    }
}

/*
 * Indexes a CSV table that is already split into rows of cells: row 2 holds the column names, and
 * rows from 3 on hold records keyed by their first cell. CSVData.Init must run once before any
 * lookup, and every RowData shares its column-name map and reads typed cells by name.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class RowData
{
    public Dictionary<string, int> keys = new Dictionary<string, int>();
    public List<string> datas;
    public int GetInt(string key)
    {
        return int.Parse(this.datas[this.keys[key]]);
    }
    public string GetString(string key)
    {
        return this.datas[this.keys[key]];
    }
    public float GetFloat(string key)
    {
        return Convert.ToSingle(this.datas[this.keys[key]]);
    }
    public bool GetBool(string key)
    {
        // Only a cell that parses to 1 is true; "0", "2" or "-1" give false, and a non-numeric
        // cell throws.
        return int.Parse(this.datas[this.keys[key]]) == 1;
    }
    public Vector2 GetVector2(string key)
    {
        var data = this.datas[this.keys[key]].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
        // Both parts are parsed as integers, so "3,4" gives (3, 4) while "1.5,2" throws.
        return new Vector2(int.Parse(data[0]), int.Parse(data[1]));
    }

    public string[] GetStringArray(string key)
    {
        return this.datas[this.keys[key]].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
    }

}

public class CSVData
{
    protected Dictionary<string, int> rows = new Dictionary<string, int>();
    protected Dictionary<int, int> intRows = new Dictionary<int, int>();
    protected Dictionary<string, int> keys = new Dictionary<string, int>();

    public List<RowData> rowDatas = new List<RowData>();
    public List<List<string>> datas;
    public void Init(List<List<string>> datas)
    {
        this.datas = datas;
        for (var i = 0; i < this.datas[2].Count; i++)
        {
            this.keys.Add(this.datas[2][i], i);
        }

        // A RowData is made for every row, header rows included, so rowDatas indices match datas
        // indices and the row numbers stored below.
        for (var i = 0; i < this.datas.Count; i++)
        {
            RowData row = new RowData();
            row.keys = this.keys;
            row.datas = this.datas[i];
            rowDatas.Add(row);
        }

        for (var i = 3; i < this.datas.Count; i++)
        {
            var data = this.datas[i][0];
            // A repeated id keeps its first row; Int32.Parse throws on a non-numeric first cell,
            // so every record needs an integer id.
            if (!this.rows.ContainsKey(data))
            {
                this.rows.Add(data, i);
            }
            int intData = Int32.Parse(data);
            if (!this.intRows.ContainsKey(intData))
            {
                this.intRows.Add(intData, i);
            }
        }
    }
    public Boolean CheckId(int id)
    {
        return this.intRows.ContainsKey(id);
    }

    public Boolean CheckId(string id)
    {
        return this.rows.ContainsKey(id);
    }
    public RowData GetRow(int id)
    {
        return this.rowDatas[this.intRows[id]];
    }
    public RowData GetRow(string id)
    {
        return this.rowDatas[this.rows[id]];
    }


}

/*
 * Covers the plain helpers: CSV tables read through CSVData, the Heap ordered by a caller
 * comparator, the AsyncUtil.Waterfall step chain and LogToCSV file output. Table builds each table
 * in memory, so every test states its data rows next to its asserts. This class resets the host in
 * only one place: the LogToCSV test calls TestEnv.Fresh, so that step.csv holds just the two rows
 * written there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using Xunit;

public class CoreTests
{
    /// <summary>
    /// The three rows before the data are display labels, column types and field names; the getters
    /// look cells up by the field names in the third row.
    /// </summary>
    static CSVData Table(params string[][] dataRows)
    {
        var rows = new List<List<string>>
        {
            new List<string> { "编号", "名字", "速度", "开启", "位置", "标签" },
            new List<string> { "int", "string", "float", "bool", "vector2", "string[]" },
            new List<string> { "id", "name", "speed", "open", "pos", "tags" },
        };
        rows.AddRange(dataRows.Select(r => r.ToList()));
        var csv = new CSVData();
        csv.Init(rows);
        return csv;
    }

    [Fact]
    public void CsvTableGivesRowsByIntAndStringIdWithTypedCells()
    {
        var csv = Table(new[] { "1", "first", "1.5", "1", "3,4", "a,b" }, new[] { "7", "seventh", "-2", "0", "0,-1", "c" });

        // Ids are matched both as ints and as strings; the header text "id" is not a data row, and
        // 2 is absent.
        Assert.True(csv.CheckId(7));
        Assert.True(csv.CheckId("1"));
        Assert.False(csv.CheckId(2));
        Assert.False(csv.CheckId("id"));
        var row = csv.GetRow(7);
        Assert.Equal("seventh", row.GetString("name"));
        Assert.Equal(7, row.GetInt("id"));
        Assert.Equal(-2f, row.GetFloat("speed"));
        // "0" reads as false, "1" as true.
        Assert.False(row.GetBool("open"));
        Assert.Equal(new Vector2(0, -1), row.GetVector2("pos"));
        row = csv.GetRow("1");
        Assert.Equal(1.5f, row.GetFloat("speed"));
        Assert.True(row.GetBool("open"));
        Assert.Equal(new Vector2(3, 4), row.GetVector2("pos"));
        // Comma-separated cells split into vectors and string arrays.
        Assert.Equal(new[] { "a", "b" }, row.GetStringArray("tags"));
    }

    [Fact]
    public void CsvRulesFirstRowWinsEmptyEntriesDropAndBadIdsFail()
    {
        var csv = Table(new[] { "5", "one", "0", "2", "1,,2", "x,,y," }, new[] { "5", "two", "0", "1", "0,0", "" });

        // Both rows use id 5, and GetRow returns the first one.
        Assert.Equal("one", csv.GetRow(5).GetString("name"));
        // "2" reads as false; only "1" reads as true in these asserts.
        Assert.False(csv.GetRow(5).GetBool("open"));
        // Empty entries between commas are dropped, so "1,,2" gives (1, 2) and "x,,y," gives two
        // tags.
        Assert.Equal(new Vector2(1, 2), csv.GetRow(5).GetVector2("pos"));
        Assert.Equal(new[] { "x", "y" }, csv.GetRow("5").GetStringArray("tags"));
        // Missing ids and missing columns both throw KeyNotFoundException.
        Assert.Throws<KeyNotFoundException>(() => csv.GetRow(6));
        Assert.Throws<KeyNotFoundException>(() => csv.GetRow(5).GetInt("missing"));
        // A non-numeric id fails while the table is being built, not when it is read.
        Assert.Throws<FormatException>(() => Table(new[] { "x1", "bad", "0", "0", "0,0", "" }));
    }

    [Fact]
    public void HeapPopsInTheCallersOrderAndUpdateRaisesAChangedItem()
    {
        var heap = new Heap();
        // The comparator returns true when a parent and its child are out of order; true for a
        // larger parent makes this a min-heap on x.
        heap.SetComparable((parent, child) => parent.x > child.x);
        foreach (var x in new[] { 5, 1, 4, 3, 2, 6 })
            heap.Add(new Vector2(x, 0));

        Assert.Equal(1, heap.Pop().x);
        // Each returns the heap's own list, so replacing an entry changes the heap without
        // reordering it; Update, given the new value, moves that entry to its place.
        var items = heap.Each();
        int last = items.FindIndex(v => v.x == 6);
        items[last] = new Vector2(0, 9);
        heap.Update(new Vector2(0, 9));

        var order = new List<float>();
        while (heap.Count > 0)
            order.Add(heap.Pop().x);
        // The 6 became 0 and now pops first; the 1 was already removed.
        Assert.Equal(new float[] { 0, 2, 3, 4, 5 }, order);
        // Popping an empty heap throws an ArgumentException or a subclass of it.
        Assert.ThrowsAny<ArgumentException>(() => heap.Pop());
    }

    [Fact]
    public void WaterfallRunsStepsInOrderStopsAtTheFirstErrorAndCancelStopsIt()
    {
        var order = new List<int>();
        bool? result = null;
        // Each step gets a next callback; passing false continues, and after the last step the
        // final callback gets false.
        AsyncUtil.Waterfall(new List<UnityAction<UnityAction<bool>>>
        {
            next => { order.Add(1); next(false); },
            next => { order.Add(2); next(false); },
        }, err => result = err);
        Assert.Equal(new[] { 1, 2 }, order);
        Assert.False(result);

        order.Clear();
        // Passing true stops the chain at once and passes true to the final callback, so the
        // second step never runs.
        AsyncUtil.Waterfall(new List<UnityAction<UnityAction<bool>>>
        {
            next => { order.Add(1); next(true); },
            next => order.Add(2),
        }, err => result = err);
        Assert.Equal(new[] { 1 }, order);
        Assert.True(result);

        order.Clear();
        result = null;
        UnityAction<bool> pending = null;
        var water = AsyncUtil.Waterfall(new List<UnityAction<UnityAction<bool>>>
        {
            next => { order.Add(1); pending = next; },
            next => order.Add(2),
        }, err => result = err);
        // Cancelling while the first step waits means a later next(false) runs neither the second
        // step nor the final callback.
        water.Cancel();
        pending(false);
        Assert.Equal(new[] { 1 }, order);
        Assert.Null(result);
    }

    [Fact]
    public void LogToCsvExportAppendsAndLogStepWritesItsRow()
    {
        TestEnv.Fresh();
        var dir = TestEnv.NewFolder();
        LogToCSV.Export(dir, "log", "csv", "a,b\n");
        LogToCSV.Export(dir, "log", "csv", "c,d\n");
        Assert.Equal("a,b\nc,d\n", File.ReadAllText(Path.Combine(dir, "log.csv")));
        // false as the last argument overwrites the file instead of appending to it.
        LogToCSV.Export(dir, "log", "csv", "e\n", false);
        Assert.Equal("e\n", File.ReadAllText(Path.Combine(dir, "log.csv")));

        LogToCSV.LogStep(3, 1, 4, 5, true, 9, 10, 120, 2);
        LogToCSV.LogStep(3, 2, 0, 1, false, 0, 5, 125, 2);
        // Values are joined by commas, with bools written as True and False, one line per call, in
        // step.csv under the persistent data path.
        Assert.Equal("3,1,4,5,True,9,10,120,2\n3,2,0,1,False,0,5,125,2\n",
            File.ReadAllText(Path.Combine(Application.persistentDataPath, "step.csv")));
    }

    [Fact]
    public void LogToCsvWritesBesideAFileItCannotOpen()
    {
        var dir = TestEnv.NewFolder();
        // The file is held open with no sharing, so Export cannot write to it.
        using (new FileStream(Path.Combine(dir, "busy.csv"), FileMode.Create, FileAccess.ReadWrite, FileShare.None))
            LogToCSV.Export(dir, "busy", "csv", "row\n");
        var beside = Directory.GetFiles(dir).Single(f => !f.EndsWith("busy.csv"));
        // Export writes instead to a sibling named after the file plus two two-digit groups.
        Assert.Matches(@"busy-\d\d-\d\d\.csv$", beside);
        Assert.Equal("row\n", File.ReadAllText(beside));
    }
}

/*
 * Keeps a most-recently-used list of strings in memory and persists it to the text file at the
 * given path, one entry per line. The constructor loads the file at once. Add moves an entry to
 * the front and saves, and Clear and VerifyAsFileList also save. Remove changes only memory, so
 * the file keeps the entry until a later save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using TalvaVan.MyControls;
using System.Resources;

public class FileArrayList
{

    private string _FilePathForSettings;

    public System.Collections.ArrayList _FileList = new System.Collections.ArrayList();
    /// <summary>
    /// A missing settings file leaves the list empty rather than failing.
    /// </summary>
    public FileArrayList(string SettingsName)
    {
        _FilePathForSettings = SettingsName;
        LoadFile();

    }

    public void SaveToFile()
    {
        // This StreamWriter constructor overwrites any existing file, so the file always mirrors
        // the current list order.
        using (StreamWriter sw = new StreamWriter(_FilePathForSettings))
        {
            foreach (string MRUName in _FileList)
            {
                sw.WriteLine(MRUName);
            }
        }
    }

    public void LoadFile()
    {
        if (_FileList.Count != 0)
        {
            _FileList.Clear();
        }
        // Each line becomes one entry, including blank lines, in file order.
        if (File.Exists(_FilePathForSettings))
        {
            using (StreamReader sr = new StreamReader(_FilePathForSettings))
            {
                string Row = null;
                while ((Row = sr.ReadLine()) != null)
                {
                    _FileList.Add(Row);
                }


            }
        }
    }




    /// <summary>
    /// Example: [a, b, c] with Add("c") becomes [c, a, b]; Contains and Remove compare strings
    /// exactly, so entries differing only in case stay separate.
    /// </summary>
    public void Add(string FileName)
    {
        if (_FileList.Contains(FileName))
        {
            _FileList.Remove(FileName);
        }
        _FileList.Insert(0, FileName);
        SaveToFile();
    }

    public void Remove(string FileName)
    {
        _FileList.Remove(FileName);
    }

    public void Clear()
    {
        _FileList.Clear();
        SaveToFile();
    }


    public int Count
    {
        get { return _FileList.Count; }

    }



    public void VerifyAsFileList()
    {
        ArrayList RemoveList = new System.Collections.ArrayList();

        // Missing paths are collected first because removing from an ArrayList while enumerating
        // it throws InvalidOperationException.
        foreach (string MRUName in _FileList)
        {

            if (!File.Exists(MRUName) )
            {
                RemoveList.Add(MRUName);


            }
        }

        if (RemoveList.Count > 0)
        {
            foreach (string STRName in RemoveList)
            {
                _FileList.Remove(STRName);
            }
        }

        SaveToFile();


    }

    /// <summary>
    /// Index 0 is the most recently added entry; an index outside 0..Count-1 throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public string GetFileNameByIndex(int index)
    {
        return _FileList[index].ToString();
    }

}

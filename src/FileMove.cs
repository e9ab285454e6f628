/*
 * Records one file move as its source path, destination path and the local time the record was
 * created.
 */
using System;

namespace CleanDesk 
{
    public class FileMove
    {
        public string SourcePath { get; set; }
        public string DestinationPath { get; set; }
        public DateTime MoveTime { get; set; }

        public FileMove(string sourcePath, string destinationPath)
        {
            SourcePath = sourcePath;
            DestinationPath = destinationPath;
            MoveTime = DateTime.Now;
        }
    }
}

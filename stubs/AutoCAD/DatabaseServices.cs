// Stand-in for the CAD host's drawing database (Autodesk.AutoCAD.DatabaseServices and .Colors): the
// layer and text style tables, opened through transactions as the CAD API does. Changes apply at once.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Colors;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum OpenMode
    {
        ForRead,
        ForWrite
    }

    /// <summary>
    /// Names an object of the drawing.
    /// </summary>
    public struct ObjectId
    {
        internal ObjectId(DBObject value)
        {
            Value = value;
        }

        internal DBObject Value { get; }
    }

    /// <summary>
    /// An object of the drawing.
    /// </summary>
    public abstract class DBObject
    {
        public ObjectId ObjectId => new ObjectId(this);

        public void UpgradeOpen()
        {
        }
    }

    /// <summary>
    /// A named record of a symbol table.
    /// </summary>
    public abstract class SymbolTableRecord : DBObject
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// A table of named records, in the order they were added.
    /// </summary>
    public abstract class SymbolTable : DBObject, IEnumerable<ObjectId>
    {
        private readonly List<SymbolTableRecord> records = new List<SymbolTableRecord>();

        public ObjectId this[string name] => records.First(r => string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase)).ObjectId;

        public bool Has(string name)
        {
            return records.Any(r => string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public ObjectId Add(SymbolTableRecord record)
        {
            records.Add(record);
            return record.ObjectId;
        }

        public IEnumerator<ObjectId> GetEnumerator()
        {
            return records.Select(r => r.ObjectId).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class LayerTable : SymbolTable
    {
    }

    public class LayerTableRecord : SymbolTableRecord
    {
        public Color Color { get; set; }
    }

    public class TextStyleTable : SymbolTable
    {
    }

    public class TextStyleTableRecord : SymbolTableRecord
    {
        public double TextSize { get; set; }
    }

    /// <summary>
    /// Opens the drawing's objects.
    /// </summary>
    public class Transaction : IDisposable
    {
        public DBObject GetObject(ObjectId id, OpenMode mode)
        {
            return id.Value;
        }

        public void AddNewlyCreatedDBObject(DBObject obj, bool add)
        {
        }

        public void Commit()
        {
        }

        public void Dispose()
        {
        }
    }

    public class TransactionManager
    {
        public Transaction StartTransaction()
        {
            return new Transaction();
        }
    }

    /// <summary>
    /// A drawing's database: layer 0 and the Standard text style, as a new drawing has.
    /// </summary>
    public class Database
    {
        private readonly LayerTable layers = new LayerTable();
        private readonly TextStyleTable textStyles = new TextStyleTable();

        public Database()
        {
            layers.Add(new LayerTableRecord { Name = "0", Color = Color.FromColorIndex(ColorMethod.ByAci, 7) });
            Textstyle = textStyles.Add(new TextStyleTableRecord { Name = "Standard", TextSize = 0 });
        }

        public ObjectId LayerTableId => layers.ObjectId;

        public ObjectId TextStyleTableId => textStyles.ObjectId;

        /// <summary>
        /// The current text style.
        /// </summary>
        public ObjectId Textstyle { get; set; }

        public TransactionManager TransactionManager { get; } = new TransactionManager();
    }
}

namespace Autodesk.AutoCAD.Colors
{
    public enum ColorMethod
    {
        ByAci = 195
    }

    /// <summary>
    /// A colour by its index number.
    /// </summary>
    public class Color
    {
        public short ColorIndex { get; private set; }

        public static Color FromColorIndex(ColorMethod colorMethod, short colorIndex)
        {
            return new Color { ColorIndex = colorIndex };
        }
    }
}

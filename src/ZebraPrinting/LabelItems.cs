/*
 * Groups the nine fields of one label, each held as an ElementAttributes record. The constructor
 * gives every field its own empty record, so callers can set attributes without null checks. The
 * setters can swap in another record or null, and Dispose drops all nine by setting them to null.
 */
using System;

namespace ZebraPrinting
{
    public class LabelItems : IDisposable
    {
        /// <summary>
        /// Each field gets a separate instance; if one were shared, a change made through BoxNumber
        /// would also show up through WarehouseNumber.
        /// </summary>
        public LabelItems()
        {
            _BoxNumber = new ElementAttributes();
            _WarehouseNumber = new ElementAttributes();
            _HandlingUnit = new ElementAttributes();
            _EquipmentNumber = new ElementAttributes();
            _Finish = new ElementAttributes();
            _MaterialNumber = new ElementAttributes();
            _FinishDate = new ElementAttributes();
            _SalesOrderLine = new ElementAttributes();
            _ProductionOrder = new ElementAttributes();
        }

        /// <summary>
        /// The setter stores the reference it is given, so a record passed in stays shared with the
        /// caller, and assigning null makes later reads of BoxNumber return null.
        /// </summary>
        public ElementAttributes BoxNumber
        {
            get { return _BoxNumber; }
            set { _BoxNumber = value; }
        }

        ElementAttributes _BoxNumber;

        public ElementAttributes WarehouseNumber
        {
            get { return _WarehouseNumber; }
            set { _WarehouseNumber = value; }
        }

        ElementAttributes _WarehouseNumber;

        public ElementAttributes HandlingUnit
        {
            get { return _HandlingUnit; }
            set { _HandlingUnit = value; }
        }

        ElementAttributes _HandlingUnit;

        public ElementAttributes EquipmentNumber
        {
            get { return _EquipmentNumber; }
            set { _EquipmentNumber = value; }
        }

        ElementAttributes _EquipmentNumber;

        public ElementAttributes Finish
        {
            get { return _Finish; }
            set { _Finish = value; }
        }

        ElementAttributes _Finish;

        public ElementAttributes MaterialNumber
        {
            get { return _MaterialNumber; }
            set { _MaterialNumber = value; }
        }

        ElementAttributes _MaterialNumber;

        public ElementAttributes FinishDate
        {
            get { return _FinishDate; }
            set { _FinishDate = value; }
        }

        ElementAttributes _FinishDate;

        public ElementAttributes SalesOrderLine
        {
            get { return _SalesOrderLine; }
            set { _SalesOrderLine = value; }
        }

        ElementAttributes _SalesOrderLine;

        public ElementAttributes ProductionOrder
        {
            get { return _ProductionOrder; }
            set { _ProductionOrder = value; }
        }

        ElementAttributes _ProductionOrder;

        /// <summary>
        /// Only clears the nine references and frees nothing else; calling it again just reassigns
        /// null. After the first call every property getter returns null until a setter assigns a
        /// new record.
        /// </summary>
        public void Dispose()
        {
            _BoxNumber = null;
            _WarehouseNumber = null;
            _HandlingUnit = null;
            _EquipmentNumber = null;
            _Finish = null;
            _MaterialNumber = null;
            _FinishDate = null;
            _SalesOrderLine = null;
            _ProductionOrder = null;
        }
    }
}

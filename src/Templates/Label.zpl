^XA
^CF0,28
^FO40,30^FDBox: {BoxNumber}^FS
^FO40,65^FDWarehouse: {WarehouseNumber}^FS
^FO40,100^FDHandling unit: {HandlingUnit}^FS
^FO40,135^FDEquipment: {EquipmentNumber}^FS
^FO40,170^FDFinish: {Finish}^FS
^FO40,205^FDMaterial: {MaterialNumber}^FS
^FO40,240^FDFinish date: {FinishDate}^FS
^FO40,275^FDSales order line: {SalesOrderLine}^FS
^FO40,310^FDProduction order: {ProductionOrder}^FS
^FO40,360^BY2^BCN,100,Y,N,N^FD{Embed}^FS
^XZ

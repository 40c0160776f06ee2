using QuabeTia;

// The defaults from src/WitsConfig.json, with one custom record appended.
var service = new InfoService(customRecords: [new RecordInfo { RecordId = 90, Name = "Custom Mud Log" }]);

// Record 2 holds the bit depth too: copy the default item and change the copy's record.
var bitDepth = service.ItemInfoStore.GetOrDefault((1, 8))!;
service.ItemInfoStore.Add([new ItemInfo(bitDepth) { RecordId = 2 }]);

foreach (var record in service.RecordInfoStore.Get())
    Console.WriteLine($"record {record.RecordId}: {record.Name}");

foreach (var item in service.ItemInfoStore.Get())
    Console.WriteLine($"item {item.RecordId:00}{item.ItemId:00} {item.ShortMnemonic,-5} {item.LongMnemonic,-9} {item.ValueType} {item.Length,2} {item.MetricUnits}/{item.FPSUnits} {item.Description}");

var known = service.ItemInfoStore.GetOrDefault((1, 8));
Console.WriteLine($"lookup (1, 8): {known?.LongMnemonic} in {known?.MetricUnits}, record {known?.RecordId}");

var unknown = service.ItemInfoStore.GetOrCreate((1, 41));
Console.WriteLine($"placeholder (1, 41): {unknown.ShortMnemonic}/{unknown.LongMnemonic}, {unknown.Description}, type {unknown.ValueType}, length {unknown.Length}");

// Prints the encoded form of each command-line argument, one per line.
foreach (string arg in args)
	System.Console.WriteLine(MelmeRen.SingleEncode.Encode(arg));

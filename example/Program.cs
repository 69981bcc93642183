// The library's one short example: does what a caller and the Unity host would do.
using System;
using Selvovan.Standoff.Core;

Console.WriteLine("Selvovan.Standoff.Core example");

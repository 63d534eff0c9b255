/*
 * Internal enum of two scanner image states, visible only within its assembly.
 */
namespace QuareLix.ViewModel.Mob
{
  internal enum OcrScannerImages
  {
    DefaultImage,
    OkImage,
  }
}

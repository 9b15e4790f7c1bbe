/*
 * Handler signature for events carrying OCR text and its target control.
 */
namespace Common.Core.Events
{
    public delegate void EditControlOcrDelegate(EditControlOcrEvent e);
}

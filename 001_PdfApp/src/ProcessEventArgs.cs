/*
 * Event data for a process event; it carries no fields.
 */
using System;

namespace PdfApp
{
    public class ProcessEventArgs : EventArgs
    {
    }
}

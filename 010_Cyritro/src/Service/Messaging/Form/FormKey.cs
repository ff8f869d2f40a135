/*
 * Settable pair of form id and definition id, used wherever an IFormKey is needed.
 */
namespace Cyritro.Service.Messaging.Form
{
    public class FormKey : IFormKey
    {
        public int FormId { get; set; }
        public int DefId { get; set; }
    }
}

/*
 * Carries one email URL, returned as the ЗапроситьКп part of WebFrameModelResponse.
 */
using Costs.Presentation.Controls.Models;

namespace Costs.ClientApi.Interfaces.WebViews
{
    public class ЗапроситьКпDto
    {
        public string EmailUrl { get; set; }
    }
}

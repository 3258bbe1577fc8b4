/*
 * Links an event and date to IdEventoAbbonamento, whose EvcEventi row is reached through the
 * navigation.
 */
namespace TalbeDor.Server.EF.Models;

public partial class EventiPerAbbonamento
{
    public int IdEventoAbbonamento { get; set; }

    public int IdEvento { get; set; }

    public int IdDataEvento { get; set; }

    public virtual EvcEventi IdEventoAbbonamentoNavigation { get; set; } = null!;
}

/*
 * Checks that the phrase pool, once two traits are added, holds 24 phrases and gives each out once
 * until it is empty. Parallel runs are turned off because the tests share static state.
 */
using System.Collections.Generic;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ListaPalavrasTests
{
    [Fact]
    public void ThePoolHoldsTheBaseSlogansAndFiveATraitAndGivesEachOnce()
    {
        CharPicker.ResetCharPicker();
        CharPicker.mulher = true;
        CharPicker.gay = true;
        ListaPalavras.ResetRepertorio();
        ListaPalavras.AdicionarChar();

        Assert.Equal(14 + 5 + 5, ListaPalavras.ItensTotais());
        // HashSet.Add returns false on a repeat, so the loop fails the test if PescaPalavra(0)
        // ever gives a phrase twice before ItensTotais reaches zero.
        var drawn = new HashSet<string>();
        while (ListaPalavras.ItensTotais() > 0) Assert.True(drawn.Add(ListaPalavras.PescaPalavra(0)));
        Assert.Equal(24, drawn.Count);
        Assert.Contains("SUA MÃE NÃO TE ENSINOU A SER MULHER?", drawn);
        CharPicker.ResetCharPicker();
    }
}

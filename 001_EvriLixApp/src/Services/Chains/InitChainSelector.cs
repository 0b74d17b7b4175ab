using evdelin;

namespace EvriLix.App.Services.Chains;

/// <summary>
/// The startup chain for the account's migration state, as the native core reports it.
/// </summary>
internal static class InitChainSelector
{
    public static Type ChainFor(MigrationState state) => state switch
    {
        MigrationState.Qualified => typeof(InitChainForMigration),
        MigrationState.Migrated or MigrationState.RetryNeeded => typeof(InitChainV4),
        _ => typeof(InitChain),
    };
}

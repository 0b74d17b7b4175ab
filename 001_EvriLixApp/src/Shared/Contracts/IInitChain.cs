/*
 * Startup chain; Program awaits Init once, with no cancellation.
 */
namespace EvriLix.Shared.Contracts;

public interface IInitChain
{
    Task Init(CancellationToken cancellationToken);
}
